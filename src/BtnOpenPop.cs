/*
 * On release, Swedish players with swedishDirectLoad set go straight to scene levelID behind the
 * loading screen, and everyone else gets popObject shown.
 */
using System.Collections;
using UnityEngine;


public class BtnOpenPop : MonoBehaviour {

	public GameObject popObject;

	public GameObject loadingScreen;
	public bool swedishDirectLoad;
	public int levelID;

	public void OnPress(bool isDown){
		if (!isDown){
			if (swedishDirectLoad && Language.instance.language == Language.Country.Swedeish){
				StartCoroutine(LoadNewLevel(levelID));
			} else {
				popObject.SetActive(true);
			}
		}
	}
	IEnumerator LoadNewLevel(int id) {
		loadingScreen.SetActive(true);
		// Yields one frame so the loading screen is drawn before the blocking load.
		yield return null;
		Application.LoadLevel(id);
	}
}
