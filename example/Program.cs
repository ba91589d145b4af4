/*
 * Drives the headless engine from standard input. Main starts the main menu through Scenes.Start,
 * then reads commands until input runs out, quit is typed or the game ends the run. Each non-blank
 * line is split on spaces and passed to Run, which steps frames, presses a key, clicks a button
 * style, or edits and inspects objects found by name through reflection. After each command that
 * succeeds, the last frame's drawn lines are printed with newlines escaped. A command that throws
 * prints its message and the help text, and the screen is not printed.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: loads scene 1, then reads one command a line from standard input and prints the
/// last frame's screen after each. Events are printed by the engine stand-in as they happen.
/// </summary>
public static class Program {

	const string help = "commands: frames N | key KEY | click STYLE | set OBJ COMPONENT MEMBER VALUE | show OBJ | destroy OBJ | quit";

	public static void Main () {
		Console.WriteLine (help);
		Scenes.Start ();
		string line;
		// Application.Quit sets Engine.ended, so a quit chosen inside the game stops the loop as
		// well.
		while (!Engine.ended && (line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			Console.WriteLine ("> " + line);
			try {
				// Run returns false only for "quit". A missing word gives an index error, and a
				// bad number or key name gives a parse error; the catch below turns either into a
				// printed error.
				if (!Run (word))
					break;
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message + "\n" + help);
				continue;
			}
			Console.WriteLine ("screen:");
			foreach (string drawn in Engine.screen)
				Console.WriteLine ("  " + drawn.Replace ("\n", "\\n"));
		}
	}

	static bool Run (string[] word) {
		switch (word [0]) {
		case "frames":
			// "frames" with no count steps one frame, and a count of 0 or less steps none. The
			// loop stops early if a frame ends the run.
			for (int i = word.Length > 1 ? int.Parse (word [1]) : 1; i > 0 && !Engine.ended; i--)
				Engine.Frame ();
			break;
		case "key":
			// Key names match without regard to case, so "key escape" gives KeyCode.Escape.
			Engine.Press (Enum.Parse<KeyCode> (word [1], true));
			break;
		case "click":
			// The frame runs whether or not a button takes the click.
			if (!Engine.Click (word [1]))
				Console.WriteLine ("no button " + word [1] + " took the click");
			break;
		case "set":
			Set (Component (word [1], word [2]), word [3], word [4]);
			break;
		case "show":
			Show (word [1]);
			break;
		case "destroy":
			UnityEngine.Object.Destroy (Find (word [1]));
			break;
		case "quit":
			return false;
		default:
			throw new ArgumentException ("unknown command " + word [0]);
		}
		return true;
	}

	static GameObject Find (string name) {
		GameObject found = GameObject.Find (name);
		if (!found)
			throw new ArgumentException ("no object " + name);
		return found;
	}

	/// <summary>
	/// The runtime type's short name must match exactly, so a base-class name such as MonoBehaviour
	/// finds nothing. When several components share a name, the first one added wins.
	/// </summary>
	static Component Component (string name, string type) {
		foreach (Component component in Find (name).GetComponents<Component> ())
			if (component.GetType ().Name == type)
				return component;
		throw new ArgumentException ("no component " + type + " on " + name);
	}

	static void Set (Component component, string member, string value) {
		// Only public fields are found, including inherited ones such as enabled. The text is
		// converted with the invariant culture, so "set Player FPSInputController steadyAimTime
		// 30.5" works. A field whose type cannot be converted from a string throws, and Main
		// reports the error.
		FieldInfo field = component.GetType ().GetField (member) ?? throw new ArgumentException ("no member " + member);
		field.SetValue (component, Convert.ChangeType (value, field.FieldType, CultureInfo.InvariantCulture));
	}

	static void Show (string name) {
		foreach (Component component in Find (name).GetComponents<Component> ()) {
			string shown = "  " + component.GetType ().Name;
			// Every component has name and gameObject, so these are left out.
			foreach (FieldInfo field in component.GetType ().GetFields ())
				if (field.Name != "name" && field.Name != "gameObject")
					shown += " " + field.Name + "=" + Shown (field.GetValue (component));
			Console.WriteLine (shown);
		}
	}

	static string Shown (object value) {
		// Objects show their name and arrays show only their length. A null field prints as empty
		// text.
		if (value is UnityEngine.Object named)
			return named.name;
		if (value is Array array)
			return "[" + array.Length + "]";
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}
}
