/*
 * Plays menuSound once, on the first LateUpdate after Start, through the attached AudioSource.
 */
using UnityEngine;

public class MenuSoundPlayer : MonoBehaviour {
	public AudioClip menuSound;
	bool playOnce;
	void Start () {
		playOnce=true;
	}
	
	void LateUpdate(){
		if(playOnce){playOnce=false;
			audio.PlayOneShot(menuSound);}
	}
	
}
