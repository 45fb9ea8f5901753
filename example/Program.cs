// The start: it does Unity's part and no more. It builds the five scenes (Scenes.cs), loads scene 0,
// runs a frame, then plays from the commands typed one a line, each running one frame, 50 frames a
// second, until the input ends. Its first argument sets the language.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
	static int Main(string[] args)
	{
		if (args.Length > 0 && !(Enum.TryParse(args[0], true, out Scenes.language) && Enum.IsDefined(Scenes.language)))
		{
			Console.WriteLine("Unknown language " + args[0] + ": Danish, Norwegian or Swedeish");
			return 2;
		}
		Scenes.Register();
		Player.Load(0);
		Player.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length > 0 && !Command(line.Trim()))
			{
				Console.WriteLine("Can't read \"" + line + "\"; commands: frames N, click X Y, drag BUTTON DX DY, scroll D, touch FINGER X Y, lift FINGER, hold KEY, release KEY, type TEXT, press NAME");
			}
		}
		return 0;
	}

	static bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(words[0].Length).Trim();
		// The numbers that follow the command word; null when one of them isn't a number.
		float[] numbers = new float[words.Length - 1];
		for (int i = 1; i < words.Length; i++)
		{
			if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1]))
			{
				numbers = null;
				break;
			}
		}
		KeyCode key;
		switch (words[0])
		{
			case "frames" when numbers?.Length == 1 && numbers[0] >= 0:
				for (int i = 0; i < (int)numbers[0]; i++)
				{
					Player.Frame();
					Thread.Sleep(20);
				}
				return true;
			case "click" when numbers?.Length == 2:
				Player.Click(numbers[0], numbers[1]);
				break;
			case "drag" when numbers?.Length == 3 && numbers[0] >= 0 && numbers[0] <= 2:
				Player.Drag((int)numbers[0], numbers[1], numbers[2]);
				break;
			case "scroll" when numbers?.Length == 1:
				Player.Scroll(numbers[0]);
				break;
			case "touch" when numbers?.Length == 3:
				Player.Finger((int)numbers[0], numbers[1], numbers[2]);
				break;
			case "lift" when numbers?.Length == 1:
				Player.Lift((int)numbers[0]);
				break;
			case "hold" when Enum.TryParse(rest, true, out key) && Enum.IsDefined(key):
				Player.Hold(key);
				break;
			case "release" when Enum.TryParse(rest, true, out key) && Enum.IsDefined(key):
				Player.Release(key);
				break;
			case "type":
				Player.Type(rest);
				break;
			case "press":
				if (!Player.Press(rest))
				{
					Console.WriteLine("No active object named " + rest);
				}
				break;
			default:
				return false;
		}
		Thread.Sleep(20);
		return true;
	}
}
