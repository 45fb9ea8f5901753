// Stand-in for the Unity engine's components and assets (Renderer, Material, ParticleSystem, audio,
// Animation, colliders, Camera, Physics, textures) and its yield instructions (WaitForSeconds, WWW).
// Physics goes only as far as the scripts do: box triggers for a CharacterController on the ground
// at y = 0, and rays against boxes. Sound and animation are printed, textures are blank placeholders.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			scales[propertyName] = scale;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			return offsets.TryGetValue(propertyName, out offset) ? offset : new Vector2(0, 0);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material();
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("PlayOneShot " + name + ": " + clip.name);
		}
	}

	public class Animation : Behaviour
	{
		string clip;

		public void Play(string animation)
		{
			if (animation != clip)
			{
				Console.WriteLine("Animation " + name + ": " + animation);
			}
			clip = animation;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Contains(Vector3 point)
		{
			Vector3 center = transform.position;
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2 && Math.Abs(point.z - center.z) <= size.z / 2;
		}

		/// <summary>
		/// The distance along the ray to the box, by the slab test.
		/// </summary>
		internal bool Hit(Ray ray, out float distance)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] center = { transform.position.x, transform.position.y, transform.position.z };
			float[] half = { size.x / 2, size.y / 2, size.z / 2 };
			float near = 0, far = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				if (direction[axis] == 0)
				{
					if (Math.Abs(origin[axis] - center[axis]) > half[axis])
					{
						distance = 0;
						return false;
					}
					continue;
				}
				float enter = (center[axis] - half[axis] - origin[axis]) / direction[axis];
				float leave = (center[axis] + half[axis] - origin[axis]) / direction[axis];
				near = Math.Max(near, Math.Min(enter, leave));
				far = Math.Min(far, Math.Max(enter, leave));
			}
			distance = near;
			return near <= far;
		}
	}

	public class CharacterController : Collider
	{
		readonly HashSet<BoxCollider> triggers = new HashSet<BoxCollider>();

		public bool isGrounded { get; private set; }

		/// <summary>
		/// Moves on the ground at y = 0 and sends OnTriggerEnter to a trigger box in the first move
		/// that ends inside it.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Vector3 position = transform.position + motion;
			isGrounded = position.y <= 0;
			if (isGrounded)
			{
				position.y = 0;
			}
			transform.position = position;
			foreach (BoxCollider box in Physics.Boxes())
			{
				if (box.isTrigger && box.enabled && box.Contains(position))
				{
					if (triggers.Add(box))
					{
						box.gameObject.SendMessage("OnTriggerEnter", this);
					}
				}
				else
				{
					triggers.Remove(box);
				}
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		internal static IEnumerable<BoxCollider> Boxes()
		{
			foreach (GameObject gameObject in Player.scene.ToArray())
			{
				BoxCollider box = gameObject.GetComponent<BoxCollider>();
				if (box != null && gameObject.activeInHierarchy)
				{
					yield return box;
				}
			}
		}

		/// <summary>
		/// Hits the nearest enabled box along the ray.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Boxes())
			{
				float distance;
				if (box.enabled && box.Hit(ray, out distance) && distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject gameObject = GameObject.FindGameObjectWithTag("MainCamera");
				return gameObject == null ? null : gameObject.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// From the camera's position plus the screen point, one world unit a pixel, along +z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	/// <summary>
	/// Posts the form in the background; error is null on success.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		volatile bool done;

		public string error { get; private set; }
		public string text { get; private set; }

		public bool isDone
		{
			get { return done; }
		}

		public WWW(string url, WWWForm form)
		{
			Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode)
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					error = e.Message;
				}
				done = true;
			});
		}
	}
}
