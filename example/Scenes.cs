/*
 * Builds the scenes the host can load. Start registers a builder for index 1 and one for each
 * index from 2 to 7, sets the screen size and hands off to Engine.Start, which runs a builder each
 * time its scene loads. Each builder creates named objects carrying the components the scripts
 * look up. Add fills a script's empty public texture, clip, string and skin fields, so drawing and
 * sound events print the field names. Skins take their slot names from the styles table, and a
 * button click must match one of these names.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes of the build, holding just what the scripts look up: 1 the main menu, 2 to 7 the
/// levels. Inspector fields get placeholders named after the field, skins the style names below.
/// </summary>
public static class Scenes {

	// A skin's custom style names by index; "-" is named skin + index.
	static Dictionary<string, string> styles = new Dictionary<string, string> {
		{ "mainMenuSkin", "play settings moreApps share level2 level3 level4 back reset musicOn musicOff soundOn soundOff yes no warning level5 level6 level7 level3Locked level4Locked level5Locked level6Locked level7Locked" },
		{ "pauseMenuSkin", "pause resume replay mainMenu confirmReplay confirm cancel nextLevel" },
		{ "gamePlaySkin", "- - - - - - timer infoHeading - infoText result resultValue" },
		{ "leaderguiSkin", "- achievements leaderboard" },
	};

	/// <summary>Registers the scenes and loads scene 1 on a 1000 x 600 screen.</summary>
	public static void Start () {
		Engine.scenes [1] = MainMenuScene;
		for (int i = 2; i <= 7; i++) {
			// A copy is needed because every lambda would otherwise share the one loop variable
			// and see 8 once the loop has finished.
			int level = i;
			Engine.scenes [level] = () => LevelScene (level);
		}
		// The size is set before Engine.Start, so the scripts' Awake and Start already see it.
		Screen.width = 1000;
		Screen.height = 600;
		Engine.Start (1);
	}

	static void MainMenuScene () {
		GameObject menu = new GameObject ("MainMenu");
		menu.AddComponent<AudioSource> ();
		menu.AddComponent<AudioListener> ();
		MainMenu mainMenu = Add<MainMenu> (menu);
		mainMenu.leaderBoard = new GameObject ("LeaderBoard");
		Add<LeaderboardAchievement> (mainMenu.leaderBoard);
		mainMenu.googleAnalytics = new GameObject ("GoogleAnalytics").AddComponent<GoogleAnalyticsV3> ();
	}

	static void LevelScene (int level) {
		GameObject manager = new GameObject ("GameManager");
		manager.AddComponent<AudioSource> ();
		Add<GameManager> (manager);
		Add<LevelInfo> (manager);
		GameObject player = new GameObject ("Player");
		player.AddComponent<FPSInputController> ();
		player.AddComponent<PlayerManager> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<AudioListener> ();
		// Scenes 2 and 5 get seven enemies and the others get ten. This count also chooses the
		// rule script below: seven gives Level_1_Conditions, scenes 3 and 6 give
		// Level_2_Conditions, and scenes 4 and 7 give Level_3_Conditions.
		int enemies = level == 2 || level == 5 ? 7 : 10;
		for (int i = 1; i <= enemies; i++) {
			GameObject enemy = new GameObject ("Enemy" + i);
			// The engine's tag searches match on this value.
			enemy.tag = "Enemy";
			enemy.AddComponent<EnemyManager> ();
			enemy.AddComponent<PatrolBehavior> ();
			enemy.AddComponent<MarineTroopHitDownToRun> ().enabled = false;
		}
		GameObject alarm = new GameObject ("Alarm");
		alarm.tag = "Alarm";
		alarm.AddComponent<AudioSource> ();
		// No reference is kept here; the object's Awake stores it in GoogleAnalyticsV3.instance.
		new GameObject ("GoogleAnalytics").AddComponent<GoogleAnalyticsV3> ();
		// GameObject.Find returns the first object with a matching name, so the array holds the
		// run behaviours of the first two enemies built above.
		if (enemies == 7)
			Add<Level_1_Conditions> (manager).alarmTriggeringEnemies = new MarineTroopHitDownToRun[] {
				GameObject.Find ("Enemy1").GetComponent<MarineTroopHitDownToRun> (),
				GameObject.Find ("Enemy2").GetComponent<MarineTroopHitDownToRun> ()
			};
		else if (level == 3 || level == 6)
			Add<Level_2_Conditions> (manager);
		else
			Add<Level_3_Conditions> (manager);
	}

	// Adds a script and fills its empty textures, clips, skins and strings with placeholders.
	static T Add<T> (GameObject gameObject) where T : MonoBehaviour, new() {
		T script = gameObject.AddComponent<T> ();
		// GetFields returns only public fields. Fields of other types stay as they are.
		foreach (FieldInfo field in typeof (T).GetFields ()) {
			// A value already set, for example by a field initializer, is kept.
			if (field.GetValue (script) != null)
				continue;
			// Texture fields also receive a Texture2D, since that is the type the stub can name.
			if (field.FieldType == typeof (Texture2D) || field.FieldType == typeof (Texture))
				field.SetValue (script, new Texture2D (field.Name));
			else if (field.FieldType == typeof (AudioClip))
				field.SetValue (script, new AudioClip (field.Name));
			else if (field.FieldType == typeof (string))
				field.SetValue (script, field.Name);
			else if (field.FieldType == typeof (GUISkin))
				field.SetValue (script, Skin (field.Name));
		}
		return script;
	}

	static GUISkin Skin (string name) {
		// A skin field with no entry in the table throws KeyNotFoundException. The split is on
		// single spaces, so each word fills the slot at its index; for example, "pauseMenuSkin"
		// gives 8 slots, and slot 0 is "pause".
		string[] names = styles [name].Split (' ');
		GUISkin skin = new GUISkin { name = name, customStyles = new GUIStyle[names.Length] };
		for (int i = 0; i < names.Length; i++)
			skin.customStyles [i] = new GUIStyle { name = names [i] == "-" ? name + i : names [i] };
		return skin;
	}
}
