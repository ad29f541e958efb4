// The start: does the engine's part for the scripts. It loads the splash scene, then reads standard
// input a line at a time, standing in for the touch screen and the Back key, and prints after each
// line what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	// The fixed frame time, in seconds.
	public const float Step = 0.02f;

	public static void Main () {

		PlayerPrefs.FilePath = Path.Combine(AppContext.BaseDirectory, "prefs.txt");
		Scenes.Register();
		Engine.Load(0);
		Console.WriteLine(Show());
		string line;
		while((line = Console.ReadLine()) != null)
		{
			if(!Do(line))
				Console.WriteLine("can't read: " + line);
			bool quit = Engine.Log.Contains("quit");
			Console.WriteLine(Show());
			if(quit)
				return;
		}
	}

	// Runs one line of input: tap X Y, drag X1 Y1 X2 Y2, back, or wait SECONDS. False when it can't
	// be read.
	public static bool Do (string line) {

		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0)
			return false;
		float[] n = new float[words.Length - 1];
		for(int i = 0; i < n.Length; i++)
			if(!float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
				return false;
		if(words[0] == "tap" && n.Length == 2)
			Touch(n[0], n[1], n[0], n[1]);
		else if(words[0] == "drag" && n.Length == 4)
			Touch(n[0], n[1], n[2], n[3]);
		else if(words[0] == "back" && n.Length == 0)
			Engine.Frame(Step, true);
		else if(words[0] == "wait" && n.Length == 1)
			for(int i = 0; i < Math.Round(n[0] / Step); i++)
				Engine.Frame(Step, false);
		else
			return false;
		return true;
	}

	// A touch that begins at one point on a frame and ends at another on the next.
	static void Touch (float x1, float y1, float x2, float y2) {

		Engine.Frame(Step, false, new Touch { position = new Vector2(x1, y1), phase = TouchPhase.Began });
		Engine.Frame(Step, false, new Touch { position = new Vector2(x2, y2), phase = TouchPhase.Ended });
	}

	// The scene, the active objects (with their tags), the texts, and what the log recorded since
	// the last call.
	public static string Show () {

		List<string> objects = new List<string>(), texts = new List<string>();
		foreach(GameObject o in Engine.Objects)
			if(o.activeInHierarchy)
			{
				objects.Add(o.tag == "Untagged" ? o.name : o.name + "[" + o.tag + "]");
				if(o.GetComponent<Text>() is Text text)
					texts.Add(o.name + " " + text.text);
			}
		string shown = "scene " + Engine.Scene + "\nobjects: " + string.Join(", ", objects)
			+ "\ntexts: " + string.Join(", ", texts) + "\nlog: " + string.Join(", ", Engine.Log);
		Engine.Log.Clear();
		return shown;
	}
}
