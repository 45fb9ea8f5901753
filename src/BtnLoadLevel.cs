/*
 * On release, shows the loading screen and then loads the scene with build index id one frame
 * later.
 */
using System.Collections;
using UnityEngine;


public class BtnLoadLevel : MonoBehaviour {

	public int id;
	public GameObject loadingScreen;

	public void OnPress(bool isDown){
		if (!isDown){
			loadingScreen.SetActive(true);
			StartCoroutine(LoadLevel());
		}
	}
	IEnumerator LoadLevel() {
		// Waiting one frame lets the loading screen draw before the blocking load.
		yield return null;
		Application.LoadLevel(id);
	}
}
