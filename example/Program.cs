// The host's part, which Unity plays on the phone: loads the loading screen, then reads commands, one a
// line: a button's method name clicks that button, "wait S" runs S seconds of frames, and "down X Y",
// "move X Y" and "up X Y" press, drag and release the mouse (pixels of a 720 x 1280 screen, 0 0 at the
// bottom left). End of input, or QUIT, ends it.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scenes.Register();
		Host.Boot("PlayerPrefs.txt");
		Host.Load(Scenes.First);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine("> " + line);
			float x = words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0;
			float y = words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0;
			if (words[0] == "wait")
				Host.Run(x);
			else if (words[0] == "down" || words[0] == "move" || words[0] == "up")
				Host.Mouse(x, y, words[0] != "up");
			else if (!Host.Click(words[0]))
				Console.WriteLine("unknown: " + words[0]);
			if (words[0] == "QUIT")
				break;
		}
	}
}
