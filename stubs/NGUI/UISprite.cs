// Stand-in for NGUI's UISprite: the sprite that a widget shows, printed with its object's name when
// it changes; enabled shows or hides it.
using System;
using UnityEngine;

public class UISprite : MonoBehaviour
{
	string shownSprite;

	public string spriteName
	{
		get { return shownSprite; }
		set
		{
			if (value != shownSprite)
			{
				Console.WriteLine("UISprite " + name + ": " + value);
			}
			shownSprite = value;
		}
	}
}
