/*
 * Checks each level's win and loss rules by starting it through Play, setting player or enemy
 * fields directly, stepping frames, then reading what Engine drew or logged. Timing tests split
 * the frames into a run where the result must still be absent and a short run where it must
 * appear, so they pin when it happens, not only that it does.
 */
using UnityEngine;
using Xunit;

public class RulesTests : Play {

	static PlayerManager player { get { return Find<PlayerManager> ("Player"); } }

	static bool cleared { get { return Shown ("texture: levelClearDialogue"); } }

	static bool over { get { return Shown ("texture: gameOverDialogue"); } }

	/// <summary>
	/// Turns on the named enemy's running behaviour; on Level 2 this is the alarm trigger checked
	/// by the alarm test.
	/// </summary>
	static void Run (string enemy) {
		Find<MarineTroopHitDownToRun> (enemy).enabled = true;
	}

	[Fact]
	public void Level1ClearsWhenThreeOrFewerEnemiesRemain () {
		Level (2);
		// Removing Enemy3 to Enemy5 must not clear the level; Enemy6 is the removal that crosses
		// the threshold.
		Destroy ("Enemy3", "Enemy4", "Enemy5");
		Frames (1);
		Assert.False (cleared);
		Destroy ("Enemy6");
		Frames (1);
		Assert.True (cleared);
	}

	[Fact]
	public void Level1AlarmEndsTheGameAndWinsOverALaterClear () {
		Level (2);
		Run ("Enemy2");
		Frames (1);
		Assert.Contains ("sound: alarmFX", Engine.events);
		// These removals would clear the level, yet the alarm's game-over still wins: nothing
		// shows for 248 frames, gameOverTex appears within 2 more, and the dialogue follows within
		// another 200.
		Destroy ("Enemy3", "Enemy4", "Enemy5", "Enemy6");
		Frames (248);
		Assert.False (cleared || Shown ("texture: gameOverTex"));
		Frames (2);
		Assert.True (Shown ("texture: gameOverTex"));
		Frames (200);
		Assert.True (over);
	}

	[Fact]
	public void DeathShowsTheOverlayInSlowMotionThenGameOver () {
		Level (2);
		player.playerHealth = 0;
		Frames (1);
		Assert.True (Shown ("texture: deadTex"));
		Assert.Equal (0.5f, Time.timeScale);
		Destroy ("Enemy3", "Enemy4", "Enemy5", "Enemy6");
		Frames (198);
		Assert.False (cleared || over);
		Frames (2);
		Assert.True (over);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void Level1DecidesFifteenSecondsAfterBothGunsEmpty (bool enemiesDown) {
		Level (2);
		// Both empty flags are needed; the enemiesDown case then decides between clear and game
		// over.
		player.m24_Gun_Empty = true;
		player.m24_Semi_Empty = true;
		Frames (1);
		if (enemiesDown)
			Destroy ("Enemy3", "Enemy4", "Enemy5", "Enemy6");
		Frames (740);
		Assert.False (cleared || Shown ("texture: gameOverTex"));
		Frames (20);
		Assert.True (enemiesDown ? cleared : Shown ("texture: gameOverTex"));
	}

	[Fact]
	public void Level2StartsTheOthersInTurnAndClearsAtSixLeft () {
		Level (3);
		Run ("Enemy1");
		Frames (395);
		Assert.True (Find<PatrolBehavior> ("Enemy2").enabled);
		Frames (10);
		Assert.False (Find<PatrolBehavior> ("Enemy2").enabled);
		Assert.True (Find<MarineTroopHitDownToRun> ("Enemy2").enabled);
		Assert.False (Find<MarineTroopHitDownToRun> ("Enemy3").enabled);
		Destroy ("Enemy7", "Enemy8", "Enemy9", "Enemy10");
		Frames (1);
		Assert.True (cleared);
	}

	[Fact]
	public void Level2SkipsAnEnemyThatDiedBeforeItsTurn () {
		Level (3);
		Run ("Enemy1");
		Frames (1);
		// Enemy2 dies before its turn, so Enemy3 is started in its place.
		Find<EnemyManager> ("Enemy2").dead = true;
		Frames (560);
		Assert.False (Find<MarineTroopHitDownToRun> ("Enemy2").enabled);
		Assert.True (Find<MarineTroopHitDownToRun> ("Enemy3").enabled);
	}

	[Theory]
	[InlineData (3, false)]
	[InlineData (4, true)]
	public void OnlyLevel3SkipsEnemiesMarkedDead (int scene, bool clears) {
		Level (scene);
		// The same five enemies marked dead clear scene 4 but not scene 3.
		foreach (string enemy in new[] { "Enemy1", "Enemy2", "Enemy3", "Enemy4", "Enemy5" })
			Find<EnemyManager> (enemy).dead = true;
		Frames (1);
		Assert.Equal (clears, cleared);
	}

	[Fact]
	public void Level3ShowsItsClockAndEndsAtEightySeconds () {
		Level (4);
		Frames (3990);
		Assert.True (Shown ("label: 79"));
		Assert.False (Shown ("texture: gameOverTex"));
		Frames (20);
		Assert.True (Shown ("texture: gameOverTex"));
		Frames (200);
		Assert.True (over);
	}
}
