// Stand-in for NGUI's UILabel: the text that a label shows, printed with its object's name when it
// changes.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	string shownText;

	public string text
	{
		get { return shownText; }
		set
		{
			if (value != shownText)
			{
				Console.WriteLine("UILabel " + name + ": " + value);
			}
			shownText = value;
		}
	}
}
