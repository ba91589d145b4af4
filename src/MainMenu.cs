/*
 * Drives the game's animated front menu with Unity's immediate-mode GUI. Start reads the saved
 * audio choices and scales fonts to the screen. Update slides the four main buttons in one after
 * another, then slides whichever dialogue is open. OnGUI draws the screen that the boolean flags
 * select and turns clicks into flag changes, scene loads or saved preference writes. The flags are
 * shared by Update and OnGUI, so changing screens means flipping flags and resetting the matching
 * position and reached pair, which Update then animates on later frames.
 */
using UnityEngine;


public class MainMenu : MonoBehaviour 
{

	public GUISkin mainMenuSkin;
	/// <summary>
	/// Set true in Start and cleared the first time OnGUI shows the main screen, so the Load
	/// preference is written once per start of this menu.
	/// </summary>
	bool adload;
	
	public Texture2D menuBackground;						
	public Texture2D menuBackground2;						
	public AudioClip selectFX;
	public AudioClip backFX;
	public AudioClip menuMoveFX;
	public AudioClip dialogueMoveFX;
	public AudioClip mainMenuFX;
	
	public Texture2D levelsDialogue;
	public Texture2D settingsDialogue;
	public Texture2D exitDialogue;
	public Texture2D resetDialogue;

	public Texture exit_dialogue;

	/// <summary>
	/// Horizontal offsets of the four main buttons, multiplied by Screen.width in OnGUI; each
	/// starts off-screen to the left and is eased toward 0.1 by Update.
	/// </summary>
	float playXPos;
	float settingsXPos;
	float moreAppsXPos;
	float exitXPos;
	float dialogueXPos;
	/// <summary>
	/// A false reached flag means Update is still sliding that element; setting one false, with its
	/// position moved back, restarts its animation.
	/// </summary>
	bool playXPosReached;
	bool settingsXPosReached;
	bool moreAppsXPosReached;
	bool exitXPosReached;
	bool dialogueXPosReached;
	/// <summary>
	/// Screen flags read by OnGUI; the main screen shows only while play, settings, moreApps, exit,
	/// reset, load and bool_exit are all false.
	/// </summary>
	bool play;
	bool settings;
	bool moreApps;
	bool exit;
	bool reset;
	bool music;
	bool sound;
	bool load;
	/// <summary>
	/// Picks the background texture. Each change OnGUI makes to it is also copied into
	/// LeaderboardAchievement.mainScreen on leaderBoard.
	/// </summary>
	bool mainScreen;
	/// <summary>
	/// Raised by Escape on the main screen to show the quit confirmation.
	/// </summary>
	bool bool_exit;
	public GameObject leaderBoard;
	
	public GoogleAnalyticsV3 googleAnalytics;
	
	// First function called by Unity Engine.
	void Start () 
	{
		if (GoogleAnalyticsV3.instance)
			GoogleAnalyticsV3.instance.LogScreen("MainMenu");
	
		playXPos = -Screen.width * 0.3f;
		settingsXPos = -Screen.width * 0.3f;
		moreAppsXPos = -Screen.width * 0.3f;
		exitXPos = -Screen.width * 0.3f;

		dialogueXPos = - Screen.width * 0.4f;
		
		playXPosReached = false;
		// Only play starts moving; the others wait with reached set true until the button above
		// them arrives and releases them in Update.
		settingsXPosReached = true;
		moreAppsXPosReached = true;
		exitXPosReached = true;
		
		dialogueXPosReached = false;

		adload = true;
		play = false;
		settings = false;
		moreApps = false;
		bool_exit = false;
		exit = false;
		reset = false;
		load = false;
		mainScreen = true;

		// Integer math is evaluated left to right: a 1080 pixel wide screen gives 1080*1/50 = 21
		// for labels and 1080*1/40 = 27 for the style used by the reset warning heading.
		mainMenuSkin.label.fontSize = Screen.width * 1/50;
		mainMenuSkin.customStyles[15].fontSize = Screen.width * 1/40;

		audio.clip = mainMenuFX;

		// Anything other than exactly OFF, including a key never saved, counts as on.
		if(PlayerPrefs.GetString("Sound") != "OFF")
			sound = true;		
		else 
			sound = false;
		// With Sound off the AudioSource starts disabled, as the settings toggle leaves it.
		audio.enabled = sound;
		
		// Music only decides whether the menu clip is started here; the sound toggle in OnGUI
		// restarts the clip when sound is turned back on.
		if(PlayerPrefs.GetString("Music") != "OFF")
		{
			music = true;
			audio.Play();
		}
		else
		{
			music = false;
			audio.Stop();
		}

	}
	
	 
	// Update is called once per frame.
	void Update () 
	{

		if (playXPosReached == false) {
			// Lerp with t near 0.8 gives x' = 0.2x + 0.08, closing 80% of the gap each frame. From
			// -300 (a 1000 pixel screen) it runs -59.92, -11.904, -2.3008, -0.38, 0.004, 0.081, so
			// the sixth frame passes 0.05 and counts as arrived.
			playXPos = Mathf.Lerp (playXPos, 0.1f, 0.79999995f);
			if (playXPos >= 0.05f) {
				playXPosReached = true;
				// Arrival hands the animation to the next button, which is moved back off-screen
				// and released, so the buttons cascade in the order play, settings, moreApps,
				// exit, each with a move sound.
				settingsXPos = -Screen.width * 0.3f;
				settingsXPosReached = false;

				audio.PlayOneShot(menuMoveFX);
			}
		}
		
		if (settingsXPosReached == false) {
			settingsXPos = Mathf.Lerp (settingsXPos, 0.1f, 0.79999995f);
			if (settingsXPos >= 0.05f) {
				settingsXPosReached = true;
				moreAppsXPos = -Screen.width * 0.3f;
				moreAppsXPosReached = false;

				audio.PlayOneShot(menuMoveFX);
			}
		}
		
		if (moreAppsXPosReached == false) {
			moreAppsXPos = Mathf.Lerp (moreAppsXPos, 0.1f, 0.79999995f);
			if (moreAppsXPos >= 0.05f) {
				moreAppsXPosReached = true;
				exitXPos = -Screen.width * 0.3f;
				exitXPosReached = false;

				audio.PlayOneShot(menuMoveFX);
			}
		}
		
		// Last in the chain, so arrival only plays the sound.
		if (exitXPosReached == false) {
			exitXPos = Mathf.Lerp (exitXPos, 0.1f, 0.79999995f);
			if (exitXPos >= 0.05f) {					
				exitXPosReached = true;
				audio.PlayOneShot(menuMoveFX);
			}
		}

		// The open dialogue slides with t near 0.2, x' = 0.8x + 0.01, heading for 0.05 but flagged
		// as arrived once it reaches 0; from -400 that takes about 41 frames.
		if (play == true || settings == true || exit == true || reset == true) {
			if (dialogueXPosReached == false) {
				dialogueXPos = Mathf.Lerp (dialogueXPos, 0.05f, 0.19999999f);
				if (dialogueXPos >= 0) {
					dialogueXPosReached = true;				
				}
			}
		}
	}
   
	
	// Displays GUI stuff.
	void OnGUI () 
	{
		// mainScreen is false whenever a dialogue or the quit box is open, which swaps in the
		// second background.
		if (mainScreen == true)
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), menuBackground);
		else
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), menuBackground2);

		//MAIN SCREEN
		if (play == false && settings == false && moreApps == false && exit == false && reset == false && load == false && bool_exit == false) {

			// Runs on the first OnGUI pass that shows the main screen after Start; later passes
			// skip it.
			if(adload)
			{
				PlayerPrefs.SetInt("Load",1);
				adload = false;
			}

			// OnGUI runs several times per frame and GetKeyDown stays true for the whole frame,
			// but setting bool_exit makes this branch fail on the later passes, so the select
			// sound plays once.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				bool_exit = true;
				mainScreen = false;
				leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = false;

				audio.PlayOneShot(selectFX);
			}


			// The buttons are chained with else if, so at most one click is handled per pass;
			// their x comes from the eased offsets, so each appears as Update slides it in.
			if (GUI.Button (new Rect (Screen.width * playXPos - Screen.width * 0.010f, Screen.height * 0.17f, Screen.width * 0.35f, Screen.height * 0.15f), string.Empty, mainMenuSkin.customStyles [0])) {
				
				play = true;
				mainScreen = false;
				leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = false;
				settings = false;
				audio.PlayOneShot (selectFX);
				audio.PlayOneShot (dialogueMoveFX);
				
			} else if (GUI.Button (new Rect (Screen.width * settingsXPos - Screen.width * 0.0175f, Screen.height * 0.30f, Screen.width * 0.35f, Screen.height * 0.15f), string.Empty, mainMenuSkin.customStyles [1])) {
				
				settings = true;
				mainScreen = false;
				leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = false;
				audio.PlayOneShot (selectFX);
				audio.PlayOneShot (dialogueMoveFX);
				
			} else if (GUI.Button (new Rect (Screen.width * moreAppsXPos - Screen.width * 0.025f, Screen.height * 0.43f, Screen.width * 0.35f, Screen.height * 0.15f), string.Empty, mainMenuSkin.customStyles [2])) {

				// This button and the next leave the menu state unchanged and only open an
				// external page in the browser.
				audio.PlayOneShot (selectFX);
				Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");

				
			} else if (GUI.Button (new Rect (Screen.width * exitXPos - Screen.width * 0.032f, Screen.height * 0.56f, Screen.width * 0.35f, Screen.height * 0.15f), string.Empty, mainMenuSkin.customStyles [3])) {

				audio.PlayOneShot (selectFX);
				Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.game");

				
			}

		

		}			

		//LEVEL SELECTION SCREEN
		else if (play == true && load == false) {


			// Drawn while play is set and no scene load has started, positioned by the sliding
			// dialogueXPos.
			GUI.DrawTexture (new Rect (Screen.width * dialogueXPos, 0, Screen.width * 0.90f, Screen.height), levelsDialogue);
			
			// The saved UnlockedLevel decides how many slots are playable. These five calls draw
			// the locked look in the slots for scenes 3 to 7 and ignore the click result; the
			// playable button for a slot is drawn below only when the value is high enough. For 4,
			// scenes 3 and 4 are playable and 5 to 7 look locked. Any value outside 3 to 7,
			// including 0 for a never-saved key, leaves only scene 2 playable.
			if (PlayerPrefs.GetInt ("UnlockedLevel") != 3 && PlayerPrefs.GetInt ("UnlockedLevel") != 4 && PlayerPrefs.GetInt ("UnlockedLevel") != 5 && PlayerPrefs.GetInt ("UnlockedLevel") != 6 && PlayerPrefs.GetInt ("UnlockedLevel") != 7)
				GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [19]);
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") != 4 && PlayerPrefs.GetInt ("UnlockedLevel") != 5 && PlayerPrefs.GetInt ("UnlockedLevel") != 6 && PlayerPrefs.GetInt ("UnlockedLevel") != 7)
				GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [20]);
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") != 5 && PlayerPrefs.GetInt ("UnlockedLevel") != 6 && PlayerPrefs.GetInt ("UnlockedLevel") != 7)
				GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.55f, Screen.height * 0.225f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [21]);
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") != 6 && PlayerPrefs.GetInt ("UnlockedLevel") != 7)
				GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.55f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [22]);
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") != 7)
				GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.55f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [23]);
			
			
			
			// The scene 2 slot is always playable. Setting load hides this screen on later passes
			// and shows the loading label while LoadLevel switches scenes by build index.
			if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.225f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [4])) {
				print ("Level 2");
				audio.PlayOneShot (selectFX);
				load = true;
				Application.LoadLevel (2);
			}

			if (PlayerPrefs.GetInt ("UnlockedLevel") == 3 || PlayerPrefs.GetInt ("UnlockedLevel") == 4 || PlayerPrefs.GetInt ("UnlockedLevel") == 5 || PlayerPrefs.GetInt ("UnlockedLevel") == 6 || PlayerPrefs.GetInt ("UnlockedLevel") == 7) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [5])) {
					audio.PlayOneShot(selectFX);								
					load = true;
					Application.LoadLevel (3);
				}
			}
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") == 4 || PlayerPrefs.GetInt ("UnlockedLevel") == 5 || PlayerPrefs.GetInt ("UnlockedLevel") == 6 || PlayerPrefs.GetInt ("UnlockedLevel") == 7) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [6])) {
					audio.PlayOneShot(selectFX);
					load = true;
					Application.LoadLevel (4);
				}
			}
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") == 5 || PlayerPrefs.GetInt ("UnlockedLevel") == 6 || PlayerPrefs.GetInt ("UnlockedLevel") == 7) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.55f, Screen.height * 0.225f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [16])) {
					audio.PlayOneShot(selectFX);
					load = true;
					Application.LoadLevel (5);
				}
			}
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") == 6 || PlayerPrefs.GetInt ("UnlockedLevel") == 7) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.55f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [17])) {
					audio.PlayOneShot(selectFX);
					load = true;
					Application.LoadLevel (6);
				}
			}
			
			if (PlayerPrefs.GetInt ("UnlockedLevel") == 7) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.55f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [18])) {
					audio.PlayOneShot(selectFX);
					load = true;
					Application.LoadLevel (7);
				}
			}

			
			
			// Back rewinds only the play button and the dialogue; the other three buttons stay
			// where they are until the cascade in Update moves each back off-screen and slides it
			// in again.
			if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.3f, Screen.height * 0.675f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [7])) {
				
				play = false;
				mainScreen = true;
				leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = true;
				playXPos = -Screen.width * 0.3f;
				playXPosReached = false;

				dialogueXPos = - Screen.width * 0.4f;
				dialogueXPosReached = false;	
				
				audio.PlayOneShot(backFX);
			}
		}
		//EXIT SCREEN		
		if (bool_exit == true && mainScreen == false) {
			
			
			// Checked with separate ifs rather than else, and drawn at a fixed position with no
			// slide-in.
			GUI.DrawTexture (new Rect (Screen.width * 0.01f, Screen.height * 0.001f, Screen.width * 0.4f, Screen.height * 1f), exit_dialogue);
			
			
			GUI.Label (new Rect (Screen.width * 0.14f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.4f), "ARE YOU SURE ?", mainMenuSkin.label);
			
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.425f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [13])) {
				
				print ("application Quit");
				// Application.Quit ends the player build; in the editor it has no effect.
				Application.Quit ();
				
			}
			
			// Closes the box without rewinding the buttons, which are still in place.
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [14])) {
				
				print ("application back");
				bool_exit = false;
				mainScreen = true;
				leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = true;
			}
		}

		//SETTINGS SCREEN
		if (settings == true) {
			
			GUI.DrawTexture (new Rect (Screen.width * dialogueXPos, 0, Screen.width * 0.4f, Screen.height), settingsDialogue);
			
			// Music and sound each have an on and an off button at the same rect; only the one
			// matching the current flag is drawn, and its click flips the flag and saves ON or OFF
			// for the next Start.
			if (music == true) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.225f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [9])) {
					
					audio.PlayOneShot (selectFX);
					music = false;
					audio.Stop ();

					PlayerPrefs.SetString("Music","OFF");
				}
			}
			
			if (music == false) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.225f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [10])) {
					
					audio.PlayOneShot (selectFX);
					music = true;
					audio.Play ();
					
					PlayerPrefs.SetString("Music","ON");
				}
			}
			
			if (sound == true) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [11])) {
					
					audio.PlayOneShot (selectFX);
					sound = false;
					// Disabling the AudioSource silences everything played through it, both the
					// music and every one-shot effect, until sound is switched back on.
					audio.enabled = false;
					
					PlayerPrefs.SetString("Sound","OFF");
				}
			}
			
			if (sound == false) {
				if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [12])) {
					
					audio.PlayOneShot (selectFX);
					sound = true;
					audio.enabled = true;
					// Re-enabling does not resume the clip by itself, so music that should be on
					// is restarted here.
					if (music == true)
						audio.Play ();
					
					PlayerPrefs.SetString("Sound","ON");
				}
			}
			
			// Settings closes and the dialogue is pushed further left, to -0.6 of the width, so
			// the reset box grows from nothing as it slides.
			if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.525f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [8])) {
				
				audio.PlayOneShot (selectFX);
				settings = false;
				dialogueXPos = - Screen.width * 0.6f;
				dialogueXPosReached = false;
				reset = true;
			}
			
			if (GUI.Button (new Rect (Screen.width * dialogueXPos + Screen.width * 0.05f, Screen.height * 0.675f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [7])) {
				
				settings = false;
				mainScreen = true;
				leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = true;
				playXPos = -Screen.width * 0.3f;
				playXPosReached = false;

				dialogueXPos = - Screen.width * 0.4f;
				dialogueXPosReached = false;
				
				audio.PlayOneShot (backFX);
			}
		}

		//RESET SCREEN
		if (reset == true) {
			
			// The width adds dialogueXPos to 0.6 of the screen: on a 1000 pixel screen the first
			// frame is 600 - 600 = 0 wide, and the box widens as dialogueXPos rises toward 0.
			GUI.DrawTexture (new Rect (Screen.width * 0.01f, Screen.height * 0.25f, Screen.width * 0.6f + dialogueXPos, Screen.height * 0.5f), resetDialogue);
			
			// Text and buttons wait until Update flags the slide as finished, so nothing is
			// clickable while the box grows.
			if (dialogueXPosReached == true) {
				
				GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.4f), "Resetting the game will result in losing all your game progress. Proceed ?", mainMenuSkin.label);
				GUI.Label (new Rect (Screen.width * 0.075f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.4f), "WARNING!", mainMenuSkin.customStyles [15]);
				
				if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [13])) {
					
					// Deletes every saved key, including the unlocked level and the Music and
					// Sound choices, so the level screen falls back to scene 2 only; the current
					// music and sound flags stay as they are until the next Start.
					PlayerPrefs.DeleteAll();
					audio.PlayOneShot (selectFX);				
					reset = false;
					mainScreen = true;
					leaderBoard.GetComponent<LeaderboardAchievement>().mainScreen = true;
					playXPos = -Screen.width * 0.3f;
					playXPosReached = false;
					dialogueXPos = - Screen.width * 0.4f;
					dialogueXPosReached = false;

				}
				
				if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.575f, Screen.width * 0.3f, Screen.height * 0.1f), string.Empty, mainMenuSkin.customStyles [14])) {
					// Cancel returns to settings; mainScreen stays false, so the leaderboard
					// component is not updated.
					reset = false;
					settings = true;
					dialogueXPos = - Screen.width * 0.4f;
					dialogueXPosReached = false;
					audio.PlayOneShot (backFX);
				}

			}
		}
		//loading level
		if (load == true) {
      
			// Enlarges the shared label style for the loading text; Start sets it back to width/50
			// when this menu starts again.
			mainMenuSkin.label.fontSize = Screen.width * 1/30;
			GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.05f, Screen.width * 0.5f, Screen.height * 0.4f), "Loading...", mainMenuSkin.label);

		}

	}
				 
}  
