/*
 * Releasing the button opens a fixed web address through Application.OpenURL.
 */
using UnityEngine;


public class BtnOpenWebsite : MonoBehaviour {

	public void OnPress(bool isDown){
		if (!isDown){
			Application.OpenURL("http://www.campaign-site.example/");
		}
	}
}
