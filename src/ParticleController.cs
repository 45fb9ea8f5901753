/*
 * While RaceControls.RacerDrive is true, emits particles and eases the audio volume toward 1;
 * otherwise it stops emission and eases toward 0.5.
 */
using UnityEngine;

public class ParticleController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		particleSystem.enableEmission=false;
	}
	void Update(){

		if(RaceControls.RacerDrive){
			
			particleSystem.enableEmission = true;
			audio.volume=Mathf.Lerp(audio.volume,1,Time.deltaTime*5);
			
		}else{
			
			particleSystem.enableEmission = false;
			audio.volume=Mathf.Lerp(audio.volume, 0.5f,  Time.deltaTime*5);
		
		}
	}

}
