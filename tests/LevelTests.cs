using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play {

	static GameManager manager { get { return Find<GameManager> ("GameManager"); } }

	static FPSInputController player { get { return Find<FPSInputController> ("Player"); } }

	[Fact]
	public void LevelStartsFrozenWithItsAimTimeMusicAndTimer () {
		Open (2);
		Frames (1);
		// A level starts frozen at time scale 0 with input blocked. With nothing banked, scene 2
		// gives 60 of steady aim time.
		Assert.Equal (0f, Time.timeScale);
		Assert.True (player.blockInput);
		Assert.Equal (60f, player.steadyAimTime);
		Assert.Contains ("music: levelFX", Engine.events);
		Assert.Contains ("analytics screen: Level 2", Engine.events);
		// The first line drawn is the timer label, which still shows 0.
		Assert.Equal ("label: 0", Engine.screen [0]);
	}

	[Fact]
	public void Scene3StartsFromBankedAimTimeWithoutTimer () {
		// Scene 3 starts from the aim time that a clear of scene 2 banks under this key.
		PlayerPrefs.SetFloat ("Level2SteadyAimTime", 100f);
		Open (3);
		Frames (1);
		Assert.Equal (100f, player.steadyAimTime);
		Assert.DoesNotContain ("label: 0", Engine.screen);
	}

	[Fact]
	public void BriefingSlidesInThenAnyKeyStartsTheLevel () {
		Open (2);
		Key (KeyCode.Space);
		Assert.Equal (0f, Time.timeScale);
		Frames (12);
		Assert.True (Shown ("label: LEVEL INFO"));
		Assert.Contains (Engine.screen, l => l.StartsWith ("label: The bar below health bar"));
		Key (KeyCode.Space);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (player.blockInput);
		Key (KeyCode.P);
		Assert.True (Shown ("button: resume"));
	}

	[Fact]
	public void PauseResumesOrAsksBeforeReplayAndMainMenu () {
		Level (2);
		Key (KeyCode.P);
		Assert.Equal (0f, Time.timeScale);
		Key (KeyCode.B);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (player.blockInput);
		Click ("pause");
		Key (KeyCode.N);
		Key (KeyCode.U);
		Assert.True (Shown ("label: ARE YOU SURE ?"));
		Key (KeyCode.Y);
		// Confirming reloads the scene once and saves Pause = 1 once.
		Assert.Equal (1, Count ("scene 2 loaded"));
		Assert.Equal (1, Count ("pref Pause = 1"));
		Key (KeyCode.N);
		Key (KeyCode.Y);
		Assert.Equal (2, Count ("scene 2 loaded"));
		Frames (12);
		Key (KeyCode.Space);
		Key (KeyCode.P);
		Key (KeyCode.M);
		Key (KeyCode.Y);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void GameOverOffersReplayAndMainMenuEachAskedAgain () {
		Level (2);
		manager.GameOver ();
		Frames (1);
		Assert.True (Shown ("texture: gameOverDialogue"));
		Assert.False (Shown ("button: resume"));
		Key (KeyCode.M);
		Key (KeyCode.U);
		Assert.True (Shown ("label: ARE YOU SURE ?"));
		Assert.Equal (1, Count ("pref GameOver = 1"));
		Key (KeyCode.N);
		Key (KeyCode.Y);
		Assert.Equal (2, Count ("scene 2 loaded"));
	}

	[Fact]
	public void LevelClearSavesProgressShowsResultsAndGoesOn () {
		Level (2);
		// At time scale 1, 510 frames are 10.2 s. The saved time is expected as 10 and the bank as
		// 139.8, which the results screen shows as 139.
		Frames (510);
		manager.LevelClear ();
		Frames (1);
		Assert.Equal (3, PlayerPrefs.GetInt ("UnlockedLevel"));
		Assert.Equal (10, PlayerPrefs.GetInt ("minTime_1"));
		Assert.Equal (139.8f, PlayerPrefs.GetFloat ("Level2SteadyAimTime"), 2);
		// Skip(1) drops the first label, leaving the target time of 90 beside the player's 10.
		Assert.Equal (new[] { "TARGET TIME", "90", "YOUR TIME", "10", "STEADY AIM \nTIME FOR \n2ND LEVEL", "139" }, Engine.screen.Where (l => l.StartsWith ("label: ")).Skip (1).Select (l => l.Substring (7)));
		Key (KeyCode.B);
		Key (KeyCode.Y);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1, Count ("pref LevelClear = 1"));
	}

	[Fact]
	public void ReplayNeverLowersUnlockedLevelOrBankedAimTime () {
		Level (2);
		Frames (500);
		manager.LevelClear ();
		// The second clear comes 2000 frames later. It must neither lower the raised UnlockedLevel
		// of 5 nor replace the bank of about 140 that the faster first clear saved.
		PlayerPrefs.SetInt ("UnlockedLevel", 5);
		Key (KeyCode.N);
		Key (KeyCode.Y);
		Frames (12);
		Key (KeyCode.Space);
		Frames (2000);
		manager.LevelClear ();
		Assert.Equal (140f, PlayerPrefs.GetFloat ("Level2SteadyAimTime"), 1);
		Assert.Equal (5, PlayerPrefs.GetInt ("UnlockedLevel"));
	}

	[Theory]
	[InlineData (2, "minTime_1", "Level2SteadyAimTime")]
	[InlineData (3, "minTime_2", "Level3SteadyAimTime")]
	[InlineData (4, "minTime_3", "Level2SteadyAimTime")]
	[InlineData (5, "minTime_4", "Level2SteadyAimTime")]
	[InlineData (6, "minTime_5", "Level3SteadyAimTime")]
	public void EachClearSavesItsOwnTimeAndBank (int scene, string time, string bank) {
		Level (scene);
		manager.LevelClear ();
		string[] saved = Engine.events.Where (e => e.StartsWith ("pref minTime") || e.StartsWith ("pref Level")).Select (e => e.Split (' ') [1]).ToArray ();
		// The order is checked too: the time is saved before the bank, and no other such pref
		// appears.
		Assert.Equal (new[] { time, bank }, saved);
	}

	[Fact]
	public void LastLevelClearCongratulatesAndReturnsToTheMenu () {
		Level (7);
		manager.LevelClear ();
		Frames (1);
		Assert.True (Shown ("label: CONGRATULATIONS"));
		// No frames pass before the clear, so the saved time is 0.
		Assert.Equal (1, Count ("pref minTime_6 = 0"));
		Key (KeyCode.B);
		Key (KeyCode.Y);
		Assert.Equal (1, Application.loadedLevel);
	}
}
