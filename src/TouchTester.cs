/*
 * Shows the state of every current touch (finger ID, position, deltas, tap count and phase) as one
 * label across the screen, or "None!" when there are no touches.
 */
using UnityEngine;

public class TouchTester : MonoBehaviour 
{
	/// <summary>
	/// OnGUI rebuilds this on every pass, so the initial text is replaced on the first GUI call.
	/// </summary>
	string sText = "No Touches Detected yet.";

	// Update is called once per frame
	void Update () 
	{
		if(Input.touchCount == 0)
			return;
		
		
		for (int i = 0; i < Input.touchCount; i++) 
		{
		}
	}
	
	void OnGUI()
	{
		if(Input.touches.Length == 0)
			sText = "None!";
		else
			sText = string.Empty;
		
		for (int i = 0; i < Input.touches.Length; i++) {
			sText += "\nFingerID: " + Input.touches[i].fingerId.ToString() +
				"\nPosition: " + Input.touches[i].position.ToString() +
				"\nDeltaPos: " + Input.touches[i].deltaPosition.ToString() +
				"\nDeltaTime: " + Input.touches[i].deltaTime.ToString() +
				"\nTapCount: " + Input.touches[i].tapCount.ToString() + 
				"\nPhase: " + Input.touches[i].phase.ToString() + "\n";

		}
		
		GUI.Label(new Rect(10, 10, Screen.width - 10, Screen.height - 10), sText);
	}
}
