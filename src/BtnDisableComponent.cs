/*
 * Releasing the button disables the assigned component while its object stays active.
 */
using UnityEngine;

public class BtnDisableComponent : MonoBehaviour {

	public MonoBehaviour component;

	public void OnPress(bool isDown){
		if (!isDown){
			component.enabled = false;
		}
	}
}
