// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): the members that the game's scripts call, each doing its plain work.
// The player (Player.cs) sends the messages and owns the scene.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Player.Destroy(obj);
		}

		/// <summary>
		/// False for null and for a destroyed object, as Unity's null check.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Player.scene.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		/// <summary>
		/// Activation wakes the object and its children: Awake once, then OnEnable.
		/// </summary>
		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			if (!wasActive && activeInHierarchy)
			{
				Player.Activate(this);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T && !component.destroyed)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
			{
				Player.Wake(component);
			}
			return component;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				Player.Send(component, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Player.scene.Find(gameObject => gameObject.tag == tag && gameObject.activeInHierarchy);
		}

		public static GameObject Find(string name)
		{
			return Player.scene.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public ParticleSystem particleSystem
		{
			get { return GetComponent<ParticleSystem>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Player.StartCoroutine(this, routine);
		}
	}

	/// <summary>
	/// Keeps world values only; a parent matters for activity alone.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Vector3 angles = rotation.eulerAngles + eulerAngles;
			rotation = Quaternion.Euler(angles.x, angles.y, angles.z);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
