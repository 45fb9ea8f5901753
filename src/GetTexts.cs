/*
 * Shows entry currentID of textIDs in the UILabel, and refreshes it every frame so paging by
 * BtnNextText and language switches both appear.
 */
using UnityEngine;

public class GetTexts : MonoBehaviour
{
	int state;
	public int[] textIDs;
	public int currentID;

	void Start() {
		if (state != Language.updateTextState) {
			state = Language.updateTextState;
			GetComponent<UILabel>().text = Language.GetText(textIDs[currentID]);
		} else if (textIDs.Length > 0) {
			GetComponent<UILabel>().text = Language.GetText(textIDs[currentID]);
		}
	}
	void Update() {
		Start();
	}
}
