/*
 * Orbits the camera around centerPosition at a fixed pitch of tiltAngle. Left-drag sets the yaw x
 * and a vertical offset y, and right-drag or the scroll wheel sets the distance zoomStart. Start
 * places the camera once from the start values. Update then rebuilds rotation and position every
 * frame from these three stored numbers.
 */
using UnityEngine;


public class ShowcaseCamera : MonoBehaviour
{
	public float panStart = 0.0f;
	public float rotateStart = 0.0f;
	
	public Vector3 centerPosition;
	
	public float zoomStart = 5.0f;
	
	public float panMin = -0.0f;
	
	public float panSpeed = 10.0f;
	public float panMax = 5.0f;
	
	public float zoomSpeedDrag = 5.0f;
	public float zoomSpeedScroll = 5.0f;
	/// <summary>
	/// zoomMin is the larger bound: the clamps pass zoomMax as the minimum, so with the defaults
	/// the distance stays between 2 and 10.
	/// </summary>
	public float zoomMin = 10.0f;
	public float zoomMax = 2.0f;
	
	public float rotateSpeed = 10.0f;
	
	public float tiltAngle = 25.0f;
	
	float x;
	float y;
	
	void Start()
	{
		x = rotateStart;
		y = panStart;
		
		transform.position = new Vector3(0.0f, panStart, -zoomStart);
		
		Quaternion rotation = Quaternion.Euler(tiltAngle, x, 0.0f);
    	
		Vector3 position = rotation * new Vector3(0.0f, 0.0f, -zoomStart) + centerPosition;

		transform.rotation = rotation;
		transform.position = position;
	}
    
	void Update()
	{	
		
		if(Input.GetMouseButton(1))
		{
			zoomStart = Mathf.Clamp(zoomStart - Input.GetAxis("Mouse Y") * zoomSpeedDrag  * 0.01f ,zoomMax, zoomMin);
		}
		
		if(Input.GetAxis("Mouse ScrollWheel") != 0)
		{
			zoomStart = Mathf.Clamp(zoomStart - Input.GetAxis("Mouse ScrollWheel") * zoomSpeedScroll ,zoomMax, zoomMin);
		}
		
		if(Input.GetMouseButton(0))
		{
			// The yaw direction of the mouse is reversed when the camera's roll lies between 90
			// and 270 degrees.
			if(transform.eulerAngles.z < 90 || transform.eulerAngles.z > 270)
			{ 
		        x += Input.GetAxis("Mouse X") * rotateSpeed;
			}
			
			else
			{
				x -= Input.GetAxis("Mouse X") * rotateSpeed;				
			}
			
			// With panSpeed 10, a mouse Y of 1 lowers y by 0.1, and the result is clamped to the
			// range 0 to 5.
			y =  Mathf.Clamp(y - Input.GetAxis("Mouse Y") * panSpeed  * 0.01f ,panMin, panMax);
			
		}
		
		Quaternion rotation = Quaternion.Euler(tiltAngle, x, 0.0f);
    	
		// The offset is rotated with the camera, so y moves along the tilted up axis and
		// -zoomStart backs away along the view direction.
		Vector3 position = rotation * new Vector3(0.0f, y, -zoomStart) + centerPosition;

		transform.rotation = rotation;
		transform.position = position;
	}
}
