using UnityEngine;

public class ObstacleAnimator : MonoBehaviour {
	Vector3 startPosition;
	Vector3 endPosition;
	public float yDistance=2;
	float y;
	float speedTime=1;
	public bool reverseDirection=true;
	void Start () {
		// reverseDirection decides whether the current position is the bottom (moving up) or the
		// top (moving down) of the travel.
		if(reverseDirection)
		{
			startPosition=transform.position;
			
			y=transform.position.y;
			endPosition=transform.position+new Vector3(0,yDistance,0);
		}else{
			endPosition=transform.position;
			
			y=transform.position.y;
			startPosition=transform.position+new Vector3(0,-yDistance,0);
		}
	}
	
	void FixedUpdate () {
		if(reverseDirection){
			// Lerp covers only a fraction of the remaining gap each step and never reaches the
			// target. In FixedUpdate, deltaTime is the fixed step, e.g. 0.02 × 1 = 2% per step.
			// The switch margin is a fifth of yDistance.
			y=Mathf.Lerp(y,endPosition.y,Time.deltaTime*speedTime);
			if(y>endPosition.y-yDistance*0.2f)
			{
				reverseDirection	=	false;
				
			}
		}else{
			y=Mathf.Lerp(y,startPosition.y,Time.deltaTime*speedTime);
			if(y<startPosition.y+yDistance*0.2f)
			{
				reverseDirection	=	true;
				
			}
		}
		// Only y is driven. x and z are reread each step, so other movers can still change them.
		transform.position	=	new Vector3(transform.position.x,y,transform.position.z);
	}
}
