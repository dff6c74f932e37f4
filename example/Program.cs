/*
 * Runs the game from text typed on the console. Main calls Open, which hands the engine
 * Scenes.Build as the code that builds a named scene and then loads the menu. After that, Main
 * passes each input line to Do until input ends or a trimmed line reads quit. Do turns one line
 * into one of these: a run of frames; a single frame with a key, touch or click; a new tilt; or a
 * printout of the screen.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The engine's host part: opens scene "Menu", then runs frames and feeds input as typed commands
/// say, one a line, until the input ends or "quit".
/// </summary>
public static class Program {
	public static void Main() {
		Open();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") Do(line);
	}

	public static void Open() {
		Engine.build = Scenes.Build;
		Engine.Load("Menu");
	}

	public static void Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A command short of words, such as a bare wait, throws IndexOutOfRangeException, a bad
		// number throws FormatException and an unknown touch phase throws ArgumentException. All
		// three end in the not-understood message, and any other exception still escapes.
		try {
			if (words.Length == 0) return;
			else if (words[0] == "wait") Engine.Run(Number(words[1]));
			else if (words[0] == "key" && words[1] == "space") Engine.Step(space: true);
			else if (words[0] == "tilt") Input.acceleration = new Vector3(Number(words[1]), 0, 0);
			else if (words[0] == "touch") Engine.Step(new[] { new Touch { phase = Phase(words[1]), position = new Vector2(Number(words[2]), Number(words[3])) } });
			else if (words[0] == "click") Engine.Step(click: new Vector2(Number(words[1]), Number(words[2])));
			else if (words[0] == "show") Show();
			else Console.WriteLine("commands: wait S, key space, tilt X, touch began|moved|ended X Y, click X Y, show, quit");
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Console.WriteLine("not understood: " + line);
		}
	}

	static float Number(string word) {
		// Invariant culture, so 0.5 reads as one half whatever the machine's locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static TouchPhase Phase(string word) {
		return word == "began" ? TouchPhase.Began : word == "moved" ? TouchPhase.Moved : word == "ended" ? TouchPhase.Ended : throw new ArgumentException(word);
	}

	static void Show() {
		// Prints the drawn GUI items, then each live object's name and position, formatted as
		// (x.xx, y.yy, z.zz).
		foreach (GUI.Item item in GUI.screen) Console.WriteLine(item);
		foreach (GameObject o in Engine.Live()) Console.WriteLine(o.name + " " + o.transform.position);
	}
}
