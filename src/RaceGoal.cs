/*
 * When a collider tagged "Player" enters this trigger, it marks the race over, opens the race UI
 * and stores the elapsed race time.
 */
using UnityEngine;

public class RaceGoal : MonoBehaviour {
	void OnTriggerEnter(Collider oEnter) {
		if (oEnter.transform.tag == "Player") {
			UI_Race.raceOver = true;
			UI_Race.openUI = true;
			UI_Race.raceTime = Time.time - UI_Race.gameTimeStart;
		}
	}
}
