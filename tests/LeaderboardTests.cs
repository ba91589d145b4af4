using UnityEngine;
using Xunit;

public class LeaderboardTests : Play {

	[Fact]
	public void SignedInPlayerGetsAchievementsScoresAndTheirScreens () {
		Assert.Contains ("signed in: local player", Engine.events);
		PlayerPrefs.SetInt ("HeadShots", 50);
		PlayerPrefs.SetInt ("Max_LevelClear", 4);
		// With 50 headshots saved, each tier of 5, 10, 20 and 50 must be reported exactly once
		// within 30 frames, and the saved level 4 must be posted as the level score.
		Frames (30);
		foreach (int tier in new[] { 5, 10, 20, 50 })
			Assert.Equal (1, Count ("achievement reported: headshots" + tier + "AID 100%"));
		Assert.Equal (1, Count ("score posted: maxlevelClear_LID 4"));
		Assert.Equal (1, Count ("score posted: maxKillsLID 0"));
		Click ("achievements");
		// The UI lists achievements in the order they were reported.
		Assert.Contains ("achievements UI: headshots1AID 100%, headshots5AID 100%, headshots10AID 100%, headshots20AID 100%, headshots50AID 100%", Engine.events);
		Click ("leaderboard");
		Assert.Contains ("leaderboard UI: maxlevelClear_LID 4, maxKillsLID 0", Engine.events);
		Assert.Contains (Engine.events, e => e.EndsWith (" / Main Menu / LeaderBoard / 1"));
	}

	[Fact]
	public void LaterLaunchesSignInOnlyFromTheButtons () {
		// Engine.Start keeps the saved prefs, so a second Scenes.Start stands for a later launch.
		// Here sign-in must wait for a button.
		Scenes.Start ();
		Frames (2);
		Assert.DoesNotContain ("signed in: local player", Engine.events);
		Assert.DoesNotContain ("score posted: maxKillsLID 0", Engine.events);
		Click ("leaderboard");
		Assert.Contains ("signed in: local player", Engine.events);
		// The click that signs in does not also open the UI, and the score is posted one frame
		// later.
		Assert.DoesNotContain ("leaderboard UI: ", Engine.events);
		Frames (1);
		Assert.Equal (1, Count ("score posted: maxKillsLID 0"));
		Click ("leaderboard");
		Assert.Contains ("leaderboard UI: maxlevelClear_LID 0, maxKillsLID 0", Engine.events);
	}

	[Fact]
	public void EachHeadshotTierIsReportedOnce () {
		PlayerPrefs.SetInt ("HeadShots", 10);
		Frames (2);
		PlayerPrefs.SetInt ("HeadShots", 20);
		// Engine.Start clears the events, so the counts below cover only the second run: 10 is not
		// reported again, 20 is reported once, and 50 is never reported because 20 headshots is
		// below it.
		Scenes.Start ();
		Click ("achievements");
		Frames (2);
		Assert.Equal (0, Count ("achievement reported: headshots10AID 100%"));
		Assert.Equal (1, Count ("achievement reported: headshots20AID 100%"));
		Assert.Equal (0, Count ("achievement reported: headshots50AID 100%"));
	}
}
