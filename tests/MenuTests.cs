/*
 * Tests the main menu scene through its drawn lines and its printed sound, analytics and pref
 * events. It covers the slide-in, level select, settings, reset, the quit check and the outside
 * links. Buttons are reached by clicking the skin style names from Scenes, so a click lands only
 * on a button drawn in that frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void MainMenuDrawsAndSlidesInItsButtonsWithMusic () {
		Assert.Contains ("music: mainMenuFX", Engine.events);
		Assert.Contains ("analytics screen: MainMenu", Engine.events);
		Frames (7);
		Assert.Equal (1, Count ("sound: menuMoveFX"));
		Frames (30);
		// The slide sound plays once by frame 7 and four times by frame 37, matching the four
		// buttons expected on screen.
		Assert.Equal (4, Count ("sound: menuMoveFX"));
		Assert.Equal (1, Count ("pref Load = 1"));
		Assert.Equal (new[] { "texture: menuBackground", "button: play", "button: settings", "button: moreApps", "button: share" }, Engine.screen.Take (5));
	}

	[Fact]
	public void MenuMusicStaysOffWhenSetOff () {
		PlayerPrefs.SetString ("Music", "OFF");
		Scenes.Start ();
		Frames (1);
		Assert.DoesNotContain ("music: mainMenuFX", Engine.events);
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsAndLoadsOne () {
		Frames (30);
		Click ("play");
		Frames (1);
		Assert.True (Shown ("texture: levelsDialogue"));
		Assert.True (Click ("level3Locked"));
		// Click is true only when a drawn button took it. While level 3 is locked, its slot is
		// drawn as level3Locked, and no level3 button exists.
		Assert.False (Click ("level3"));
		Assert.True (Click ("back"));
		Frames (1);
		Assert.True (Shown ("button: play"));
		PlayerPrefs.SetInt ("UnlockedLevel", 3);
		Click ("play");
		Frames (1);
		Assert.True (Click ("level3"));
		Assert.True (Shown ("label: Loading..."));
		Assert.Equal (3, Application.loadedLevel);
	}

	[Theory]
	[InlineData (6, "level2 level3 level4 level5 level6 level7Locked")]
	[InlineData (7, "level2 level3 level4 level5 level6 level7")]
	[InlineData (8, "level2 level3Locked level4Locked level5Locked level6Locked level7Locked")]
	public void LevelSlotsFollowUnlockedLevel (int unlocked, string slots) {
		PlayerPrefs.SetInt ("UnlockedLevel", unlocked);
		Click ("play");
		Frames (1);
		string[] drawn = Engine.screen.Where (l => l.StartsWith ("button: level")).Select (l => l.Substring (8)).ToArray ();
		// The order of the buttons is not checked.
		Assert.Equal (slots.Split (' ').OrderBy (s => s), drawn.OrderBy (s => s));
	}

	[Fact]
	public void SettingsSaveAndApplyMusicAndSound () {
		Frames (30);
		Click ("settings");
		Click ("musicOn");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("Music"));
		Assert.Contains ("music stops: mainMenuFX", Engine.events);
		Click ("musicOff");
		// Clicking musicOff turns the music back on, which prints "music: mainMenuFX" a second
		// time.
		Assert.Equal (2, Count ("music: mainMenuFX"));
		Click ("soundOn");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("Sound"));
		Assert.False (Find<AudioSource> ("MainMenu").enabled);
		Assert.True (Click ("back"));
		Level (2);
		Assert.False (Find<AudioListener> ("Player").enabled);
		Assert.DoesNotContain ("music: levelFX", Engine.events);
		Scenes.Start ();
		Assert.False (Find<AudioSource> ("MainMenu").enabled);
	}

	[Fact]
	public void ResetAsksThenDeletesEveryPrefOrReturnsToSettings () {
		PlayerPrefs.SetInt ("UnlockedLevel", 5);
		Frames (30);
		Click ("settings");
		Click ("reset");
		Frames (50);
		Assert.True (Shown ("label: WARNING!"));
		Assert.True (Shown ("label: Resetting the game will result in losing all your game progress. Proceed ?"));
		Click ("no");
		Frames (1);
		Assert.True (Shown ("button: musicOn"));
		Assert.Equal (5, PlayerPrefs.GetInt ("UnlockedLevel"));
		Click ("reset");
		Frames (50);
		Assert.True (Click ("yes"));
		// After yes every pref is gone, including ones the test never set, such as OnceOnly.
		Assert.Equal (0, PlayerPrefs.GetInt ("UnlockedLevel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("OnceOnly"));
	}

	[Fact]
	public void EscapeAsksBeforeQuitting () {
		Frames (30);
		Key (KeyCode.Escape);
		Assert.True (Shown ("label: ARE YOU SURE ?"));
		Click ("no");
		Frames (1);
		Assert.True (Shown ("button: play"));
		Key (KeyCode.Escape);
		Click ("yes");
		Assert.True (Engine.ended);
	}

	[Fact]
	public void EscapeAsksOnlyOnTheMainScreen () {
		Frames (30);
		Click ("settings");
		Key (KeyCode.Escape);
		// Escape asks only on the main screen, so from settings no question appears.
		Assert.False (Shown ("label: ARE YOU SURE ?"));
	}

	[Fact]
	public void MoreAppsAndShareOpenTheirAddresses () {
		Frames (30);
		Click ("moreApps");
		Click ("share");
		// Each button prints an open line with its fixed address.
		Assert.Contains ("open https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en", Engine.events);
		Assert.Contains ("open https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.game", Engine.events);
	}
}
