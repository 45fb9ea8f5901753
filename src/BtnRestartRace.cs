/*
 * Releasing the button asks the assigned UI_Race controller to restart the race.
 */
using UnityEngine;

public class BtnRestartRace : MonoBehaviour {

	public UI_Race raceController;

	public void OnPress(bool isDown){
		if (!isDown){
			raceController.RestartRace();
		}
	}
}
