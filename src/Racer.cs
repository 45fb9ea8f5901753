/*
 * Each frame moves the object through its CharacterController. While grounded, it takes its
 * horizontal velocity from the public direction vector when RaceControls.RacerDrive is set or A is
 * held, and turns by RaceControls.RacerTurning. Gravity builds up in the y component between
 * grounded frames. It then picks an animation clip from the sign of the turning value.
 */
using UnityEngine;

public class Racer : MonoBehaviour 
{
	public Animation anim;
	private float speed = 8.0f;
	private float gravity = 20.0f;
	private Vector3 moveDirection = Vector3.zero;
	/// <summary>
	/// Last clip started: 1 is right, 2 is left and 4 is idle; -1 means none yet, so the first turn
	/// always plays its clip.
	/// </summary>
	private int animLast = -1;
	
	public Vector3 direction = Vector3.zero;
	
	// Update is called once per frame
	void Update () 
	{
		CharacterController controller = GetComponent<CharacterController>();
		if(controller.enabled == true)
		{
			if(controller.isGrounded)
			{
				if(RaceControls.RacerDrive || Input.GetKey(KeyCode.A))
				{				
					moveDirection = direction;
					
					// Turning is twice as fast while driving: with RacerTurning at 30 the object
					// yaws 60 degrees per second when driving and 30 when not.
					transform.Rotate(Vector3.up * 2.0f * Time.deltaTime * RaceControls.RacerTurning);
				}
				else 
				{
					moveDirection = Vector3.zero;
					
					transform.Rotate(Vector3.up * 1.0f * Time.deltaTime * RaceControls.RacerTurning);
				}
				
				// direction is in local space, so converting it here makes forward follow the
				// current heading before speed (8) scales it.
				moveDirection = transform.TransformDirection(moveDirection);
			
				moveDirection *= speed;
			}
			
			// Off the ground the previous velocity is kept, so x and z carry on while y drops by
			// another 20 for each second of fall.
			moveDirection.y -= gravity * Time.deltaTime;
			
			controller.Move(moveDirection * Time.deltaTime);
		}
		
		// The ±0.01 dead band stops tiny turning values from switching clips; the left and right
		// clips restart only when animLast changes.
		if(RaceControls.RacerTurning > 0.01f)
		{
			if(animLast != 1)
			{
				anim.Play("UfoRight");
				animLast = 1;
			}
		}
		else if(RaceControls.RacerTurning < -0.01f)
		{
			if(animLast != 2)
			{
				anim.Play("UfoLeft");
				animLast = 2;
			}
		}
		else if(RaceControls.RacerDrive)
		{
			anim.Play("UfoIdle");
			animLast = 4;
		}
		else 
		{
			anim.Play("UfoIdle");
			animLast = 4;
		}
	}
}
