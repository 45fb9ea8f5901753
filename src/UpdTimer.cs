/*
 * Formats a seconds count as mm:ss into a shared static string, and the label copies that string
 * every frame.
 */
using UnityEngine;
using System;

public class UpdTimer : MonoBehaviour {

	public static UpdTimer instance;
	public static string currentTime;
	public UILabel label;

	private void Awake(){
		instance = this;
	}

	public void SetTime (float timer) {
		// Rounds to whole seconds and drops hours: 125.6 becomes 02:06, and 3700 becomes 01:40.
		TimeSpan current = new TimeSpan(0,0,Mathf.RoundToInt(timer));
		currentTime = string.Format("{0:00}:{1:00}",current.Minutes,current.Seconds);
	}
	public void Update(){
		label.text = currentTime;
	}
}
