/*
 * Sets the sprite to a logo name chosen by Language.lang. It repeats this on Awake, OnEnable and
 * Start, so that a call after Language's Awake sees the selected language.
 */
using UnityEngine;

public class UpdateLogo : MonoBehaviour {
	public UISprite sprite;
	// Use this for initialization
	void Awake () {
		UpdateIt();
	}
	void Start(){
			
		UpdateIt();
	}
	void OnEnable () {
		UpdateIt();
	}
	
	public void UpdateIt(){
		if(Language.lang==Language.Country.Danish){
		
			sprite.spriteName="Fras Spas";
			
		}else if(Language.lang==Language.Country.Norwegian){
			
			sprite.spriteName="Fras Moro";
			
		}else if(Language.lang==Language.Country.Swedeish){
			
			sprite.spriteName="Fras Kul";
			
		}		
	}

}
