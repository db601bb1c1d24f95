/*
 * Reads commands from standard input, one per line, and turns each into a call on Host: a tap, a
 * button method, a pointer event, a touch between two objects, a key axis, a run of timed frames
 * or a listing of the scene. After every line a zero-length frame runs, so scene loads, due
 * destroys and new Starts take effect before the next command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does Unity's part of the game, loading the scenes, running frames and handing typed
/// taps, touches and collisions to the scripts (README.md lists the commands).
/// </summary>
public static class Program {

	const float Step = 0.02f;

	// Each command and the words it takes.
	static readonly Dictionary<string, int> Words = new Dictionary<string, int> {
		{ "click", 2 }, { "button", 3 }, { "down", 4 }, { "drag", 4 }, { "up", 4 },
		{ "key", 3 }, { "hit", 3 }, { "wait", 2 }, { "show", 1 }
	};

	public static void Main () {
		Scenes.Start ("playerprefs.txt");
		Host.Frame (0);
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			try {
				Run (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			} catch (FormatException) {
				Console.WriteLine ("not a number: " + line);
			}
			Host.Frame (0);
		}
	}

	static void Run (string[] w) {
		if (w.Length == 0) {
			return;
		}
		// The count includes the command word, so "drag Joystick 10 20" has four words.
		if (!Words.TryGetValue (w [0], out int count) || count != w.Length) {
			Console.WriteLine ("no such command: " + string.Join (" ", w));
			return;
		}
		GameObject o = count > 1 ? GameObject.Find (w [1]) : null;
		GameObject other = w [0] == "hit" ? GameObject.Find (w [2]) : o;
		// For key and wait the second word is an axis or a number of seconds, not an object, so a
		// failed Find there is ignored.
		if (w [0] != "key" && w [0] != "wait" && count > 1 && (o == null || other == null)) {
			Console.WriteLine ("no such object: " + (o == null ? w [1] : w [2]));
			return;
		}
		switch (w [0]) {
		case "click": Host.Tap (o); break;
		case "button":
			if (!Host.Press (o, w [2])) {
				Console.WriteLine ("no such method: " + w [2]);
			}
			break;
		case "hit": Host.Touch (o, other); break;
		case "key": Host.Key (w [1], Number (w [2])); break;
		case "wait":
			// Seconds become whole frames of Step, so "wait 0.5" runs 25 frames of 0.02 s,
			// stopping early if the game quits.
			for (int i = (int)Math.Round (Number (w [1]) / Step); i > 0 && !Host.quit; i--) {
				Host.Frame (Step);
			}
			break;
		case "show": Show (); break;
		default: Host.Pointer (o, w [0], new Vector2 (Number (w [2]), Number (w [3]))); break;
		}
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Show () {
		Console.WriteLine ("volume " + AudioListener.volume + ", timeScale " + Time.timeScale);
		foreach (GameObject o in Host.Objects) {
			SpriteRenderer look = o.GetComponent<SpriteRenderer> ();
			GUIText text = o.GetComponent<GUIText> ();
			Console.WriteLine ("  " + o.name + " [" + o.tag + "] " + o.transform.position
				+ (look != null ? " sprite " + look.sprite?.name : "") + (text != null ? " \"" + text.text + "\"" : ""));
		}
	}
}
