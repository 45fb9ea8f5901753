/*
 * Shows or hides a next or previous arrow for a GetTexts pager and, on release, moves its
 * currentID one step.
 */
using UnityEngine;

public class BtnNextText : MonoBehaviour

	{
		public GetTexts controller;
		UISprite sprite;
		public bool next = true;

		void Awake() {
			sprite = gameObject.GetComponent<UISprite> ();
		}


		void Update(){
			if (next) {
				// The next arrow hides on the last entry: with 3 texts, currentID 2 gives 3 >= 3.
				if (controller.currentID + 1 >= controller.textIDs.Length) {
					sprite.enabled = false;
				} else {
					sprite.enabled = true;
				}
			} else {
				if (controller.currentID <= 0) {
					sprite.enabled = false;
				} else {
					sprite.enabled = true;
				}
			}
		}
		public void OnPress (bool isDown)
		{
			// The enabled check stops paging past either end, because Update hides the arrow
			// there.
			if (!isDown && sprite.enabled) {
				if (next) {
					controller.currentID++;
				} else {
				
					controller.currentID--;
				}
			}
		}
	}
