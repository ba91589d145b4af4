using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from clean prefs with the example's scenes, and drives it as the
/// example's commands do.
/// </summary>
public abstract class Play {

	protected Play () {
		PlayerPrefs.DeleteAll ();
		Scenes.Start ();
	}

	protected static void Frames (int n) {
		for (int i = 0; i < n; i++)
			Engine.Frame ();
	}

	protected static void Key (KeyCode key) {
		Engine.Press (key);
	}

	protected static bool Click (string style) {
		return Engine.Click (style);
	}

	protected static bool Shown (string line) {
		return Engine.screen.Contains (line);
	}

	protected static int Count (string line) {
		return Engine.events.Count (e => e == line);
	}

	protected static T Find<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static void Destroy (params string[] names) {
		foreach (string name in names)
			Object.Destroy (GameObject.Find (name));
	}

	/// <summary>Loads a level from the level panel, with every level unlocked past scene 2.</summary>
	protected static void Open (int scene) {
		if (scene > 2)
			PlayerPrefs.SetInt ("UnlockedLevel", 7);
		Frames (30);
		Click ("play");
		Click ("level" + scene);
	}

	/// <summary>Loads a level and starts it from its briefing.</summary>
	protected static void Level (int scene) {
		Open (scene);
		Frames (12);
		Key (KeyCode.Space);
	}
}
