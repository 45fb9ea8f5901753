/*
 * Keeps a UILabel showing text textID, fetching it again only when Language.updateTextState
 * differs from the last state seen.
 */
using UnityEngine;


public class GetText : MonoBehaviour {

	public int textID;
	int state;

	void Start() {
		if (state != Language.updateTextState) {
			state = Language.updateTextState;
			GetComponent<UILabel>().text = Language.GetText(textID);
		}
	}
	/// <summary>
	/// Rechecks every frame so language switches show up.
	/// </summary>
	void Update() {
		Start();
	}

}
