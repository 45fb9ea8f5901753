using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// The player is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scenes afresh and plays them with the player's input, as a user would; what a
/// player would see is read from what the player printed and what the GUI drew.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Load(int level, Language.Country language = Language.Country.Danish)
	{
		Player.Reset();
		Scenes.language = language;
		Scenes.Register();
		Player.Load(0);
		Player.Frame();
		if (level != 0)
		{
			// As the game does, the menu's Language fills the texts before another scene loads.
			Player.Load(level);
			Player.Frame();
		}
	}

	protected string Printed
	{
		get { return printed.ToString(); }
	}

	protected static bool Drew(string text)
	{
		return Player.gui.Any(line => line.Contains(text.Replace("\n", "\\n")));
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// A click, and a frame to draw what it changed.
	/// </summary>
	protected static void Tap(float x, float y)
	{
		Player.Click(x, y);
		Player.Frame();
	}

	protected static void FramesUntil(Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			Player.Frame();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	/// <summary>
	/// Taps a quiz marker and presses an answer; true answers the marker's question right.
	/// </summary>
	protected static void Answer(int marker, int answer)
	{
		Vector2 spot = Scenes.markerSpots[marker];
		Tap(spot.x, Screen.height - spot.y);
		Tap(500, 385 + 92 * answer);
	}

	/// <summary>
	/// Answers the markers of the first quiz pack right from the first given on; all of them opens the
	/// entry form.
	/// </summary>
	protected static void AnswerAll(int first = 0)
	{
		int[] correct = { 1, 2, 2, 2, 1 };
		for (int i = first; i < correct.Length; i++)
		{
			Answer(i, correct[i]);
		}
		Player.Frame();
	}
}
