/*
 * Runs one level scene: it starts the scene with time frozen and player input blocked, tracks
 * elapsed level time, and drives the pause, game-over and level-clear dialogs through Unity's
 * immediate-mode GUI. GameOver and LevelClear are public entry points that freeze time and raise a
 * state flag. Update slides the active dialog in from the right, and OnGUI reads the same flags to
 * draw it and handle its buttons and key shortcuts. Best times, unlock progress and carried-over
 * steady-aim time are written to PlayerPrefs on level clear, and Start in later scenes reads them
 * back. Scene indices 2 to 7 select per-level behaviour, and scene 1 is the target of every
 * main-menu choice.
 */
using UnityEngine;

/// <summary>
/// Expects an AudioSource on the same GameObject and a scene object named Player that carries an
/// FPSInputController and has an AudioListener among its children.
/// </summary>
public class GameManager : MonoBehaviour {

	public GUISkin mainMenuSkin;
	public GUISkin pauseMenuSkin;
	public GUISkin gamePlaySkin;
	public Texture2D pauseDialogue;
	public Texture2D gameOverDialogue;
	public Texture2D levelClearDialogue;
	public Texture2D dimScreenTex;
	public Texture2D loading_bg;
	public float loadtime;

	public AudioClip dialogueMoveFX;
	public AudioClip selectFX;
	public AudioClip backFX;

	public AudioClip levelFX;
	public AudioClip levelClearFX;
	public AudioClip gameWinFX;

	public float time;

	/// <summary>
	/// These are GUI tints: white at 70% alpha for the dim overlay, 30% for the running timer, and
	/// fully opaque for the dialogs.
	/// </summary>
	private Color transparentColor;
	private Color transparentColor2;
	private Color normalColor;
	
	/// <summary>
	/// Awake resolves this, so Start and every later method can use it.
	/// </summary>
	private GameObject player;
	
	/// <summary>
	/// Start sets this to true and nothing in this class clears it; while it stays true, OnGUI
	/// offers no pause button or P shortcut.
	/// </summary>
	[HideInInspector]
	public bool infoStop;

	/// <summary>
	/// These three flags select which dialog OnGUI draws. Pause is checked first, then game over,
	/// then level clear.
	/// </summary>
	private bool gameOver;
	private bool levelClear;
	private bool pause;
	/// <summary>
	/// This becomes true once the slide-in animation has come close enough to its target;
	/// ResumeGame clears it so the next pause animates again.
	/// </summary>
	private bool pauseMenuReached;
	/// <summary>
	/// These confirmation flags switch a dialog from its main buttons to its "ARE YOU SURE ?" step.
	/// U clears them, and a Y press loads a scene.
	/// </summary>
	private bool replayCheck;
	private bool mainMenuCheck;
	private bool nextLevelCheck;

	/// <summary>
	/// PauseGame captures the time scale here and ResumeGame restores it.
	/// </summary>
	private float initialTimeScale;
	/// <summary>
	/// This is the dialog's left edge as a fraction of screen width. At 1.0 the dialog sits just
	/// off the right side, and it slides toward 0.58; with a width of 0.4, the right edge then
	/// lands at 0.98.
	/// </summary>
	private float pauseXPos;
	/// <summary>
	/// This is the per-scene pool of extra steady-aim seconds. LevelClear reduces it by the time
	/// the player took.
	/// </summary>
	private float nextSteadyTime;
	private float levelStartTime;
	private float levelTime;
	
	int loadedLevel;
	bool load;

	/// <summary>
	/// Each flag lets its matching Load...Ad method write its PlayerPrefs key only once per scene
	/// load.
	/// </summary>
	private bool levelClearAD;
	private bool gamePausedAD;
	private bool gameOverAD;

	// Use this for initialization
	void Start () {
		// Reset on every scene load, so each dialog's PlayerPrefs flag can be written again in the
		// new scene.
		levelClearAD = true;
		gamePausedAD = true;
		gameOverAD = true;

		// With the scale at zero, Time.time stops. fixedDeltaTime is scaled with it, so it also
		// becomes 0 here.
		Time.timeScale = 0.0f;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;

		// The scene begins frozen and with input blocked. UnblockInput lifts only the input block.
		player.GetComponent<FPSInputController> ().blockInput = true;
		
		pauseXPos = 1.0f;

		// levelTime is measured in scaled time, so the level clock does not advance while the time
		// scale is zero.
		levelStartTime = Time.time;
		levelTime = 0;
		
		loadedLevel = Application.loadedLevel;
		
		// This captures the zero scale just set. ResumeGame restores whatever PauseGame later
		// captures, so pausing while the scale is still zero resumes at zero.
		initialTimeScale = Time.timeScale;

		transparentColor = new Color (1.0f, 1.0f, 1.0f, 0.7f);
		transparentColor2 = new Color (1.0f, 1.0f, 1.0f, 0.3f);
		normalColor = new Color (1.0f, 1.0f, 1.0f, 1.0f);

		pause = false;
		pauseMenuReached = false;
		replayCheck = false;
		mainMenuCheck = false;
		gameOver = false;
		levelClear = false;

		infoStop = true;

		// The integer math multiplies first to keep precision before truncating. For example, at
		// 1280 px: 1280*12/500 = 15360/500 = 30.
		pauseMenuSkin.label.fontSize = Screen.width * 12 / 500;

		// At 1280 px wide, style 6 (the timer) gets 1280/50 = 25, and styles 10 and 11 (the
		// summary labels) get 1280/25 = 51, each truncated.
		gamePlaySkin.customStyles [6].fontSize = Screen.width * 1 / 50;
		gamePlaySkin.customStyles [10].fontSize = Screen.width * 1 / 25;
		gamePlaySkin.customStyles [11].fontSize = Screen.width * 1 / 25;

		pauseMenuSkin.verticalSlider.fixedWidth = Screen.width * 0.025f;

		// An absent Music key reads as an empty string, so music plays unless the value is exactly
		// "OFF".
		GetComponent<AudioSource>().clip = levelFX;
		if (PlayerPrefs.GetString ("Music") != "OFF")
						GetComponent<AudioSource>().Play ();

		// Sound works as a whole-scene mute by toggling the player's listener rather than by
		// stopping individual sources.
		if (PlayerPrefs.GetString ("Sound") != "OFF")
						player.GetComponentInChildren<AudioListener> ().enabled = true;
				else
						player.GetComponentInChildren<AudioListener> ().enabled = false;
		
		// This sets each scene's starting steady-aim time and pool. Scene 2 gets 60 s and a pool
		// of 90. Scene 3 uses the Level2 key with a pool of 60. Scene 4 uses the Level3 key with
		// 90. Scene 5 gets 60 and 90. Scene 6 uses the Level2 key with 60. Scene 7 uses the Level3
		// key and leaves the pool at 0. A key that was never stored reads as 0.
		if (Application.loadedLevel == 2) {
						player.GetComponent<FPSInputController> ().steadyAimTime = 60.0f;
						nextSteadyTime = 90.0f;
				} else if (Application.loadedLevel == 3) {
						player.GetComponent<FPSInputController> ().steadyAimTime = PlayerPrefs.GetFloat ("Level2SteadyAimTime");
						nextSteadyTime = 60.0f;
				} else if (Application.loadedLevel == 4) {
						player.GetComponent<FPSInputController> ().steadyAimTime = PlayerPrefs.GetFloat ("Level3SteadyAimTime");
						nextSteadyTime = 90.0f;
				} else if (Application.loadedLevel == 5) {
						player.GetComponent<FPSInputController> ().steadyAimTime = 60.0f;
						nextSteadyTime = 90.0f;
				} else if (Application.loadedLevel == 6) {
						player.GetComponent<FPSInputController> ().steadyAimTime = PlayerPrefs.GetFloat ("Level2SteadyAimTime");
						nextSteadyTime = 60.0f;
				} else if (Application.loadedLevel == 7) {
						player.GetComponent<FPSInputController> ().steadyAimTime = PlayerPrefs.GetFloat ("Level3SteadyAimTime");
				}

		// The analytics instance is tested first, so scenes without it skip the screen log. Only
		// scenes 2 to 7 are logged.
		if (loadedLevel == 2) {
			if (GoogleAnalyticsV3.instance)
				GoogleAnalyticsV3.instance.LogScreen ("Level 2");
		}
		if (loadedLevel == 3) {
			if (GoogleAnalyticsV3.instance)
				GoogleAnalyticsV3.instance.LogScreen ("Level 3");
		}
		if (loadedLevel == 4) {
			if (GoogleAnalyticsV3.instance)
				GoogleAnalyticsV3.instance.LogScreen ("Level 4");
		}
		if (loadedLevel == 5) {
			if (GoogleAnalyticsV3.instance)
				GoogleAnalyticsV3.instance.LogScreen ("Level 5");
		}
		if (loadedLevel == 6) {
			if (GoogleAnalyticsV3.instance)
				GoogleAnalyticsV3.instance.LogScreen ("Level 6");
		}
		if (loadedLevel == 7) {
			if (GoogleAnalyticsV3.instance)
				GoogleAnalyticsV3.instance.LogScreen ("Level 7");
		}
	}
	
	void Awake () {
		// Awake runs before Start, so the lookup is ready when Start uses it. If no object is
		// named "Player", the lookup returns null and Start throws on first use.
		player = GameObject.Find (@"Player");
	}
	
	public void GameOver () {
		if (GoogleAnalyticsV3.instance)
			GoogleAnalyticsV3.instance.LogEvent("Army Secret Sniper Mission", "Gameplay", "GameOver", 1);
		// Stopping the music first leaves the dialog sound alone. That sound plays regardless of
		// the Music setting.
		GetComponent<AudioSource>().Stop();

		player.GetComponent<FPSInputController>().blockInput = true;
		
		GetComponent<AudioSource>().PlayOneShot(dialogueMoveFX);
		
		// Update keeps running at zero scale, and its slide step does not use deltaTime, so the
		// dialog still animates while gameplay is frozen.
		Time.timeScale = 0.0f;
		Time.fixedDeltaTime = 0.0f;
		
		// Restarting from 1.0 makes Update slide the game-over dialog in from off-screen.
		pauseXPos = 1.0f;
		
		gameOver = true;
	}
	
	public void LevelClear () {
		if (GoogleAnalyticsV3.instance)
			GoogleAnalyticsV3.instance.LogEvent("Army Secret Sniper Mission", "Gameplay", "Level clear", 1);
		GetComponent<AudioSource>().Stop();

		// Scenes 2 to 6 each raise the unlock level, update a best time, and bank unused pool
		// time. Any other scene, including 7, only updates minTime_6 and plays no clear jingle.
		if (Application.loadedLevel == 2) {
						if (PlayerPrefs.GetString ("Music") != "OFF")
								GetComponent<AudioSource>().PlayOneShot(levelClearFX);

						// UnlockedLevel only ever rises, so replaying an earlier scene never locks
						// later ones.
						if (PlayerPrefs.GetInt ("UnlockedLevel") < 3)
								PlayerPrefs.SetInt ("UnlockedLevel", 3);
						// A stored 0 (the default for a missing key) counts as "no record". A
						// clear under one second floors to 0 and so stays "no record" on the next
						// clear.
						if (PlayerPrefs.GetInt ("minTime_1") == 0 || Mathf.FloorToInt (levelTime) < PlayerPrefs.GetInt ("minTime_1"))
								PlayerPrefs.SetInt ("minTime_1", Mathf.FloorToInt (levelTime));

						// This is the leftover pool, clamped at zero. Example: pool 90, cleared at
						// 70.4 s, leaves 19.6; cleared at 95 s, leaves 0.
						nextSteadyTime = nextSteadyTime - levelTime;
						if (nextSteadyTime <= 0) {
								nextSteadyTime = 0;
						}
						// The saved value keeps the best result. For example, 19.6 left plus a
						// current steadyAimTime of 60 stores 79.6 only if the key holds less.
						// Scene 3's Start reads this key.
						if (PlayerPrefs.GetFloat ("Level2SteadyAimTime") < nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime) {
								PlayerPrefs.SetFloat ("Level2SteadyAimTime", nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime);
						}
				} else if (Application.loadedLevel == 3) {
						if (PlayerPrefs.GetString ("Music") != "OFF")
								GetComponent<AudioSource>().PlayOneShot(levelClearFX);

						if (PlayerPrefs.GetInt ("UnlockedLevel") < 4)
								PlayerPrefs.SetInt ("UnlockedLevel", 4);
						if (PlayerPrefs.GetInt ("minTime_2") == 0 || Mathf.FloorToInt (levelTime) < PlayerPrefs.GetInt ("minTime_2"))
								PlayerPrefs.SetInt ("minTime_2", Mathf.FloorToInt (levelTime));

						nextSteadyTime = nextSteadyTime - levelTime;
						if (nextSteadyTime <= 0) {
								nextSteadyTime = 0;
						}
						if (PlayerPrefs.GetFloat ("Level3SteadyAimTime") < nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime) {
								PlayerPrefs.SetFloat ("Level3SteadyAimTime", nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime);
						}
				}
		else if (Application.loadedLevel == 4) {
						if (PlayerPrefs.GetString ("Music") != "OFF")
								GetComponent<AudioSource>().PlayOneShot(levelClearFX);

						if (PlayerPrefs.GetInt ("UnlockedLevel") < 5)
								PlayerPrefs.SetInt ("UnlockedLevel", 5);
						if (PlayerPrefs.GetInt ("minTime_3") == 0 || Mathf.FloorToInt (levelTime) < PlayerPrefs.GetInt ("minTime_3"))
								PlayerPrefs.SetInt ("minTime_3", Mathf.FloorToInt (levelTime));

						nextSteadyTime = nextSteadyTime - levelTime;
						if (nextSteadyTime <= 0) {
								nextSteadyTime = 0;
						}
						// Scene 4 and scene 5 write the Level2 key, which scene 6's Start reads.
						// Scene 3 and scene 6 write the Level3 key, which scenes 4 and 7 read.
						if (PlayerPrefs.GetFloat ("Level2SteadyAimTime") < nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime) {
								PlayerPrefs.SetFloat ("Level2SteadyAimTime", nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime);
						}
				} else if (Application.loadedLevel == 5) {
						if (PlayerPrefs.GetString ("Music") != "OFF")
								GetComponent<AudioSource>().PlayOneShot(levelClearFX);

						if (PlayerPrefs.GetInt ("UnlockedLevel") < 6)
								PlayerPrefs.SetInt ("UnlockedLevel", 6);
						if (PlayerPrefs.GetInt ("minTime_4") == 0 || Mathf.FloorToInt (levelTime) < PlayerPrefs.GetInt ("minTime_4"))
								PlayerPrefs.SetInt ("minTime_4", Mathf.FloorToInt (levelTime));

						nextSteadyTime = nextSteadyTime - levelTime;
						if (nextSteadyTime <= 0) {
								nextSteadyTime = 0;
						}
						if (PlayerPrefs.GetFloat ("Level2SteadyAimTime") < nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime) {
								PlayerPrefs.SetFloat ("Level2SteadyAimTime", nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime);
						}
				} else if (Application.loadedLevel == 6) {
						if (PlayerPrefs.GetString ("Music") != "OFF")
								GetComponent<AudioSource>().PlayOneShot(levelClearFX);
				
						if (PlayerPrefs.GetInt ("UnlockedLevel") < 7)
								PlayerPrefs.SetInt ("UnlockedLevel", 7);
						if (PlayerPrefs.GetInt ("minTime_5") == 0 || Mathf.FloorToInt (levelTime) < PlayerPrefs.GetInt ("minTime_5"))
								PlayerPrefs.SetInt ("minTime_5", Mathf.FloorToInt (levelTime));
							
						nextSteadyTime = nextSteadyTime - levelTime;
						if (nextSteadyTime <= 0) {
								nextSteadyTime = 0;
						}
						if (PlayerPrefs.GetFloat ("Level3SteadyAimTime") < nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime) {
								PlayerPrefs.SetFloat ("Level3SteadyAimTime", nextSteadyTime + player.GetComponent<FPSInputController> ().steadyAimTime);
							}
				} else {
						// levelTime is floored before comparing, so records are whole seconds.
						if (PlayerPrefs.GetInt ("minTime_6") == 0 || Mathf.FloorToInt (levelTime) < PlayerPrefs.GetInt ("minTime_6"))
								PlayerPrefs.SetInt ("minTime_6", Mathf.FloorToInt (levelTime));
				}

		// LevelClear ends with the same freeze and slide reset as GameOver, and it sets the
		// levelClear flag last.
		player.GetComponent<FPSInputController>().blockInput = true;
		
		GetComponent<AudioSource>().PlayOneShot(dialogueMoveFX);
		
		Time.timeScale = 0.0f;
		Time.fixedDeltaTime = 0.0f;
		
		pauseXPos = 1.0f;
		
		levelClear = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Time.time is scaled time, so this elapsed value freezes during pauses and dialogs and
		// resumes without a jump.
		levelTime = Time.time - levelStartTime;
		
		if (pause || gameOver || levelClear) {
			if (pauseMenuReached == false) {
				// The step eases by a fixed 0.1 per frame. The gap of 0.42 shrinks by ×0.9 each
				// frame and reaches ≤0.02 after about 29 frames, so the speed depends on frame
				// rate.
				pauseXPos = Mathf.Lerp(pauseXPos, 0.58f, 0.099999994f);
				// Lerp only approaches 0.58 and never lands on it, so a threshold of 0.6 ends the
				// animation. The position then stays wherever it stopped.
				if (pauseXPos <= 0.6f)
					pauseMenuReached = true;
			}
		}
	}
	
	void PauseGame() {
		if (GoogleAnalyticsV3.instance)
			GoogleAnalyticsV3.instance.LogEvent("Army Secret Sniper Mission", "Gameplay", "Pause Game", 1);
		// The current scale is saved before zeroing it, so ResumeGame returns to it.
		initialTimeScale = Time.timeScale;
		
		player.GetComponent<FPSInputController>().blockInput = true;
		Time.timeScale = 0.0f;
		Time.fixedDeltaTime = 0.0f;
		// Resetting to 1.0 replays the slide-in each time the game is paused.
		pauseXPos = 1.0f;
		
		pause = true;
	}
	
	void ResumeGame() {
		if (GoogleAnalyticsV3.instance)
			GoogleAnalyticsV3.instance.LogEvent("Army Secret Sniper Mission", "Gameplay", "Resume", 1);
		pause = false;
		player.GetComponent<FPSInputController>().blockInput = false;
		
		// Clearing this lets the next pause animate again. The confirmation flags are not touched
		// here; the pause menu only shows its resume button when both are already false.
		pauseMenuReached = false;
		
		Time.timeScale = initialTimeScale;
		// This keeps the physics step proportional to the time scale, giving 0.02 at scale 1.
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}
	
	/// <summary>
	/// This only unblocks input. The time scale is left as is.
	/// </summary>
	public void UnblockInput () {
		player.GetComponent<FPSInputController>().blockInput = false;
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event. The state flags change
	/// immediately, so later calls in the same frame take the new branch.
	/// </summary>
	void OnGUI () {
		GUI.skin = gamePlaySkin;
		GUI.depth = -1;
		GUI.color = transparentColor2;
		
		// The running timer is drawn faintly in every scene except 3.
		if (loadedLevel != 3) {
				GUI.Label (new Rect (Screen.width * 0.2f, Screen.height * 0.008f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (levelTime), gamePlaySkin.customStyles [6]);
		}
		// The overlay and level-clear summary are drawn only when a dim texture is assigned. The
		// dialogs below are drawn either way.
		if (dimScreenTex) {
			if (pause || gameOver || levelClear) {
				GUI.color = transparentColor;
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), dimScreenTex);
				if (Application.loadedLevel == 2 && levelClear) {
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "TARGET TIME", gamePlaySkin.customStyles [10]);
						// The target shown matches the pool size set in Start for that scene: 90
						// for scenes 2, 4 and 5, and 60 for scenes 3 and 6.
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "90", gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "YOUR TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (levelTime), gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), "STEADY AIM \nTIME FOR \n2ND LEVEL", gamePlaySkin.customStyles [10]);
						// Stored steady-aim values are floats, floored for display. This one reads
						// the key that LevelClear has just updated.
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (PlayerPrefs.GetFloat ("Level2SteadyAimTime")), gamePlaySkin.customStyles [11]);
				} else if (Application.loadedLevel == 3 && levelClear) {
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "TARGET TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "60", gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "YOUR TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (levelTime), gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), "STEADY AIM \nTIME FOR \n3RD LEVEL", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (PlayerPrefs.GetFloat ("Level3SteadyAimTime")), gamePlaySkin.customStyles [11]);
				} else if (Application.loadedLevel == 4 && levelClear) {
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "TARGET TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "90", gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "YOUR TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (levelTime), gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), "STEADY AIM \nTIME FOR \n4TH LEVEL", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (PlayerPrefs.GetFloat ("Level2SteadyAimTime")), gamePlaySkin.customStyles [11]);
				} else if (Application.loadedLevel == 5 && levelClear) {
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "TARGET TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "90", gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "YOUR TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (levelTime), gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), "STEADY AIM \nTIME FOR \n5TH LEVEL", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (PlayerPrefs.GetFloat ("Level2SteadyAimTime")), gamePlaySkin.customStyles [11]);
				} else if (Application.loadedLevel == 6 && levelClear) {
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "TARGET TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "60", gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "YOUR TIME", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (levelTime), gamePlaySkin.customStyles [11]);
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), "STEADY AIM \nTIME FOR \n6TH LEVEL", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "" + Mathf.FloorToInt (PlayerPrefs.GetFloat ("Level3SteadyAimTime")), gamePlaySkin.customStyles [11]);
				} else if (Application.loadedLevel == 7 && levelClear) {
						// Scene 7 shows a win message in place of the time summary.
						GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.1f), "CONGRATULATIONS", gamePlaySkin.customStyles [10]);
						GUI.Label (new Rect (Screen.width * 0.139f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.1f), "YOU BEAT THE GAME", gamePlaySkin.customStyles [11]);
				}
			}
		}
		// The tint is reset to opaque before the dialogs draw, so they are not faded by the
		// overlay colours.
		GUI.color = normalColor;
		GUI.skin = pauseMenuSkin;
		GUI.depth = -2;
		// Pause is offered only during active play, when no dialog is already open.
		if (!infoStop) {
						if (!levelClear && !gameOver && !pause) {
								if (Input.GetKeyDown (KeyCode.P) || GUI.Button (new Rect (Screen.width * 0.885f, Screen.height * 0.05f, Screen.width * 0.0625f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [0])) {
										PauseGame ();
										GetComponent<AudioSource>().PlayOneShot(dialogueMoveFX);
								}
						}
				}
		if(pause) {
				// The label font is resized each GUI call while paused, which overrides the size
				// set in Start.
				pauseMenuSkin.label.fontSize = Screen.width * 1 / 30;
				// This is called every GUI call, but the flag guard inside means the PlayerPrefs
				// write happens once.
				LoadPauseAd ();
				GUI.DrawTexture (new Rect (Screen.width * pauseXPos, 0, Screen.width * 0.4f, Screen.height), pauseDialogue);
				// The main pause options are resume (B), replay (N) and main menu (M). N and M
				// only open a confirmation step.
				if(!replayCheck && !mainMenuCheck) {
					if (Input.GetKeyDown (KeyCode.B) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.325f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[1])) {
						GetComponent<AudioSource>().PlayOneShot(backFX);
						ResumeGame();
					}
					else if (Input.GetKeyDown (KeyCode.N) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.45f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[2])) {
						GetComponent<AudioSource>().PlayOneShot(selectFX);
						replayCheck = true;
					}
					else if (Input.GetKeyDown (KeyCode.M) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.575f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[3])) {
						mainMenuCheck = true;
						GetComponent<AudioSource>().PlayOneShot(selectFX);
					}
				}
				else if (replayCheck || mainMenuCheck) {
					// The confirm step shares one "ARE YOU SURE ?" label. Y acts on whichever flag
					// is set, and U backs out.
					GUI.Label (new Rect (Screen.width * pauseXPos + Screen.width * 0.1f, Screen.height * 0.32f, Screen.width * 0.3f, Screen.height * 0.15f), "ARE YOU SURE ?", pauseMenuSkin.label);
					if (replayCheck) {
						if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [4])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
							// Replay reloads the current scene, whose Start resets time, input and
							// every flag.
							Application.LoadLevel(Application.loadedLevel);
						}
					}
					else {
						if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [5])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
							Application.LoadLevel(1);
						}
					}
					if (Input.GetKeyDown (KeyCode.U) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [6])) {
						GetComponent<AudioSource>().PlayOneShot(backFX);
						replayCheck = false;
						mainMenuCheck = false;
					}
				}
			} 
		else if (gameOver) {
				// The game-over dialog has no resume option, only replay or main menu. Its buttons
				// sit at slightly different heights from the pause dialog's.
				LoadGameOverAd ();
				GUI.DrawTexture (new Rect (Screen.width * pauseXPos, 0, Screen.width * 0.4f, Screen.height), gameOverDialogue);
				if(!replayCheck && !mainMenuCheck) {
					if (Input.GetKeyDown (KeyCode.N) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.35f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[2])) {
						GetComponent<AudioSource>().PlayOneShot(selectFX);
						replayCheck = true;
					}
					else if (Input.GetKeyDown (KeyCode.M) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[3])) {
						mainMenuCheck = true;
						GetComponent<AudioSource>().PlayOneShot(selectFX);
					}
				}
				else if (replayCheck || mainMenuCheck) {
					GUI.Label (new Rect (Screen.width * pauseXPos + Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.15f), "ARE YOU SURE ?", pauseMenuSkin.label);
					if (replayCheck) {
						if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.38f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [4])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
							Application.LoadLevel(Application.loadedLevel);
						}
					}
					else {
						if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.38f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [5])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
							Application.LoadLevel(1);
						}
					}
					if (Input.GetKeyDown (KeyCode.U) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.505f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [6])) {
						GetComponent<AudioSource>().PlayOneShot(backFX);
						replayCheck = false;
						mainMenuCheck = false;
					}
				}
			} 
		else if (levelClear) {
				// The level-clear dialog adds a next-level choice (B) that needs confirming like
				// the others.
				LoadLevelClearAd ();
				GUI.DrawTexture (new Rect (Screen.width * pauseXPos, 0, Screen.width * 0.4f, Screen.height), levelClearDialogue);
				if(!replayCheck && !mainMenuCheck && !nextLevelCheck) {
					if (Input.GetKeyDown (KeyCode.B) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.325f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[7])) {
						GetComponent<AudioSource>().PlayOneShot(selectFX);
						nextLevelCheck = true;
					}
					else if (Input.GetKeyDown (KeyCode.N) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.45f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[2])) {
						GetComponent<AudioSource>().PlayOneShot(selectFX);
						replayCheck = true;
					}
					else if (Input.GetKeyDown (KeyCode.M) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.575f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles[3])) {
						GetComponent<AudioSource>().PlayOneShot(selectFX);
						mainMenuCheck = true;
					}
				}
				else if (replayCheck || mainMenuCheck || nextLevelCheck) {
						// The confirm step draws the dim texture a second time, which darkens the
						// level-clear screen further.
						GUI.color = transparentColor;
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), dimScreenTex);
						GUI.Label (new Rect (Screen.width * pauseXPos + Screen.width * 0.1f, Screen.height * 0.32f, Screen.width * 0.3f, Screen.height * 0.15f), "ARE YOU SURE ?", pauseMenuSkin.label);
						if (replayCheck) {
							if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [4])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
								Application.LoadLevel (Application.loadedLevel);
							}
						} else if (mainMenuCheck) {
							if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [5])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
							Application.LoadLevel (1);
						}
					} else if (nextLevelCheck) {
							if (Input.GetKeyDown (KeyCode.Y) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [5])) {
							GetComponent<AudioSource>().PlayOneShot(selectFX);
								// After scene 7, "next level" wraps to scene 1. Every other scene
								// advances by one index.
								if (Application.loadedLevel != 7)
										Application.LoadLevel (Application.loadedLevel + 1);
								else
										Application.LoadLevel (1);
							}
						}
					// U clears all three confirmation flags, including nextLevelCheck, which only
					// this dialog uses.
					if (Input.GetKeyDown (KeyCode.U) || GUI.Button (new Rect (Screen.width * pauseXPos + Screen.width * 0.05f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), "", pauseMenuSkin.customStyles [6])) {
						GetComponent<AudioSource>().PlayOneShot(backFX);
						replayCheck = false;
						mainMenuCheck = false;
						nextLevelCheck = false;
					}
				}
			}
		}

	/// <summary>
	/// GUI calls are only valid inside OnGUI, so this must be called from there. It paints a
	/// full-screen loading image and a red "Loading..." label, then loads a scene.
	/// </summary>
	private void time_for_load()
	{

		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), loading_bg);
		pauseMenuSkin.label.fontSize = Screen.width * 1 / 30;
		GUI.contentColor = Color.red;
		GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.4f), "Loading...");
		pauseMenuSkin.label.fontSize = Screen.width * 1 / 30;
		// The flag precedence is replay, then next level, then main menu. Next level here adds one
		// to the index without wrapping to scene 1 after scene 7.
		if (replayCheck) {
			Application.LoadLevel (Application.loadedLevel);
		} else if (nextLevelCheck) {
			Application.LoadLevel (Application.loadedLevel + 1);
		} else if (mainMenuCheck) {
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// This performs the same steps as time_for_load, with the same flag precedence and no wrap
	/// after scene 7. It has the same OnGUI-only requirement.
	/// </summary>
	private void loading()
	{
		
		GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), loading_bg);
		pauseMenuSkin.label.fontSize = Screen.width * 1 / 30;
		GUI.contentColor = Color.red;
		GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.4f), "Loading...");
		pauseMenuSkin.label.fontSize = Screen.width * 1 / 30;
		if (replayCheck) {
								Application.LoadLevel (Application.loadedLevel);
		} else if (nextLevelCheck) {
								Application.LoadLevel (Application.loadedLevel + 1);
		} else if (mainMenuCheck) {
								Application.LoadLevel (1);
		}
	}

/// <summary>
/// This sets the GameOver key to 1 on the first call per scene load. Nothing in this class resets
/// the key.
/// </summary>
private void LoadGameOverAd()
	{
		if(gameOverAD)
		{
			PlayerPrefs.SetInt("GameOver",1);
			gameOverAD = false;
		}
	}

	/// <summary>
	/// This sets the LevelClear key to 1 once per scene load, guarded by levelClearAD.
	/// </summary>
	private void LoadLevelClearAd()
	{
		if(levelClearAD)
		{
			PlayerPrefs.SetInt("LevelClear",1);
			levelClearAD = false;
		}
	}

	/// <summary>
	/// This sets the Pause key to 1 once per scene load. Later pauses in the same scene do not
	/// write it again.
	/// </summary>
	private void LoadPauseAd()
	{
		if(gamePausedAD)
		{
			PlayerPrefs.SetInt("Pause",1);
			gamePausedAD = false;
		}
	}
}
