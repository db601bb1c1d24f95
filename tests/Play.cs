using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the scenes of example/ on fresh saved prefs and plays them through the host calls, a
/// frame after each input as the start program does.
/// </summary>
public abstract class Play {

	protected StringWriter output = new StringWriter ();

	protected Play () {
		Console.SetOut (output);
		Scenes.Start (Path.GetTempFileName ());
		Host.Frame (0);
	}

	protected int Count (string text) { return output.ToString ().Split (text).Length - 1; }

	protected static GameObject Find (string name) { return GameObject.Find (name); }
	protected static string Text (string name) { return Find (name).GetComponent<GUIText> ().text; }
	protected static string Sprite (string name) { return Find (name).GetComponent<SpriteRenderer> ().sprite.name; }

	protected static void Go (string scene) {
		SceneManager.LoadScene (scene);
		Host.Frame (0);
	}

	protected static void Tap (string name) {
		Host.Tap (Find (name));
		Host.Frame (0);
	}

	protected static void Button (string name, string method) {
		Assert.True (Host.Press (Find (name), method));
		Host.Frame (0);
	}

	protected static void Hit (string name, string other) {
		Host.Touch (Find (name), Find (other));
		Host.Frame (0);
	}

	protected static void Wait (float seconds) {
		for (int i = (int)Math.Round (seconds / 0.02f); i > 0; i--) {
			Host.Frame (0.02f);
		}
	}
}
