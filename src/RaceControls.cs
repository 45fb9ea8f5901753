using UnityEngine;

public class RaceControls : MonoBehaviour {

	public Texture2D buttonTexture; // The texture for the button
	public Texture2D joystickTexture; // The texture for the joystick

	private Rect buttonZone; // The zone in which the button responds to touch
	private Rect buttonUIRect; // The rect that draws the button image

	private Rect joystickZone; // The zone in which the joystick responds to touch
	private Rect joystickUIRect; // The rect that draws the joystick image
	private Vector2 joystickCenter; // The center point the joystick offset is measured from

	private int buttonId = -1; // The id of the finger touching the button zone, initializes to -1 when no touches
	private int joystickId = -1; // The id of the finger touching the joystick zone, initializes to -1 when no touches
	private float joystickBorder = 30;
	private Rect joystickOffset = new Rect(0, 0, 0, 0);
	public static float RacerTurning; 
	public static bool RacerDrive = false;
	
	void Start() {
		// Calculate button rects and zones
		buttonZone = new Rect(0, 0, Screen.width*0.25f, Screen.width*0.25f);
		buttonUIRect = new Rect(Screen.width*0.05f, Screen.height - Screen.width*0.2f, Screen.width*0.15f, Screen.width*0.15f);
		
		//calculate joystick rects and zones
		joystickZone = new Rect(Screen.width*0.75f, 0, Screen.width*0.25f, Screen.width*0.25f);
		joystickUIRect = new Rect(Screen.width*0.8f, Screen.height - Screen.width*0.2f, Screen.width*0.15f, Screen.width*0.15f);
		joystickBorder = Screen.width*0.08f;
		// Center of the joystick zone in touch coordinates; on a 1000-wide screen it is (875,
		// 125).
		joystickCenter = new Vector2(Screen.width*0.875f, Screen.width*0.125f);
	}
	
	void Update() {
		// Multi-touch input polls
		if (Input.touchCount != 0) {
			// For all touches...
			for (int i = 0; i < Input.touchCount; i++) {

				// ...check if it's in any of the zones...
				try {
					switch (Input.touches[i].phase) {
					
					case TouchPhase.Began:
						// Each control keeps only its first finger, and further touches are
						// ignored until that finger ends or is canceled.
						if(joystickId == -1 && joystickZone.Contains(Input.touches[i].position)) joystickId = Input.touches[i].fingerId;
						else if(buttonId == -1 && buttonZone.Contains(Input.touches[i].position)) buttonId = Input.touches[i].fingerId;
						break;
					
					case TouchPhase.Ended:
						if(Input.touches[i].fingerId == joystickId) {joystickId = -1; break;}
						else if(Input.touches[i].fingerId == buttonId) {buttonId = -1; break;}
						break;
					
					case TouchPhase.Canceled:
						if(Input.touches[i].fingerId == joystickId) {joystickId = -1; break;}
						else if(Input.touches[i].fingerId == buttonId) {buttonId = -1; break;}
						break;
					}
				}
				catch (System.Exception ex) {
					Debug.Log("ERROR: " + ex);
				}
			}
		}

		if (buttonId != -1)  {
			RacerDrive = true;
		} else {
			RacerDrive = false;
		}
		if (joystickId != -1 && Input.touchCount != 0) {
			float touchX = joystickCenter.x;
			for (int t = 0; t < Input.touchCount; t++) {
				// Stays at the center if the finger is not in this frame's touches, giving no
				// turn.
				if (Input.GetTouch(t).fingerId == joystickId) touchX = Input.GetTouch(t).position.x;
			}
			// Positive when the finger is right of center, limited to ±joystickBorder. Width 1000:
			// border 80, touch at 950 gives 75, touch at 700 gives -80.
			RacerTurning = -Mathf.Clamp(joystickCenter.x-touchX, -joystickBorder, joystickBorder);
		} else {
			joystickOffset = new Rect(0, 0, 0, 0);
			RacerTurning = 0;
		}
	}
	
	void OnGUI() {
		if (!UI_Race.raceOver) {
			GUI.DrawTexture(buttonUIRect, buttonTexture);
			GUI.DrawTexture(new Rect(joystickUIRect.x + joystickOffset.x, joystickUIRect.y + joystickOffset.y, joystickUIRect.width, joystickUIRect.height), joystickTexture);
		}
	}
}
