/*
 * Releasing the button deactivates the parent object, hiding it with all its children.
 */
using UnityEngine;

public class BtnHideParent : MonoBehaviour
{
	public void OnPress(bool isDown){
		if (!isDown){
			transform.parent.gameObject.SetActive (false);
		}
	}
}
