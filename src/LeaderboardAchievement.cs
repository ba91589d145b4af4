/*
 * Connects the game to Google Play Games through Unity's Social API: Start activates the platform,
 * tries one automatic sign-in, and arms a score post. Each OnGUI pass then reports headshot
 * achievements, posts two leaderboard scores once, and draws two main-menu buttons. Achievement
 * state and one-time flags are kept in PlayerPrefs. An achievement is reported only while its flag
 * string is empty, and the flag becomes "done" right after the report call.
 */
using GooglePlayGames;
using UnityEngine;
public class LeaderboardAchievement : MonoBehaviour
{
	public string headshots1AID;

	public string headshots5AID;

	public string headshots10AID;

	public string headshots20AID;

	public string headshots50AID;

	public string maxlevelClear_LID;

	public string maxKillsLID;

	[HideInInspector]
	public bool mainScreen;

	public GUISkin leaderguiSkin;

	private void Start()
	{
		PlayGamesPlatform.Activate();
		mainScreen = true;
		// The automatic sign-in happens only while the saved "OnceOnly" value is 0. After that,
		// sign-in comes only from the two buttons below.
		if (PlayerPrefs.GetInt("OnceOnly") == 0)
		{
			Social.localUser.Authenticate(delegate(bool success)
			{
			});
			PlayerPrefs.SetInt("OnceOnly", 1);
		}
		// Arms the score post that OnGUI sends on its first pass with an authenticated user.
		PlayerPrefs.SetInt("PostScore", 1);
	}

	private void OnGUI()
	{
		GUI.depth = -2;
		if (Social.localUser.authenticated)
		{
			// Each tier fires when the saved "HeadShots" count reaches its threshold and its flag
			// is still empty. For example, at 7 headshots the 1 and 5 tiers report while 10, 20
			// and 50 wait. The flag is written without checking the callback's result.
			if (PlayerPrefs.GetInt("HeadShots") >= 1 && PlayerPrefs.GetString("headshot1") == string.Empty)
			{
				Social.ReportProgress(this.headshots1AID, 100.0, delegate(bool success)
				{
				});
				PlayerPrefs.SetString("headshot1", "done");
			}
			if (PlayerPrefs.GetInt("HeadShots") >= 5 && PlayerPrefs.GetString("headshot5") == string.Empty)
			{
				Social.ReportProgress(this.headshots5AID, 100.0, delegate(bool success)
				{
				});
				PlayerPrefs.SetString("headshot5", "done");
			}
			if (PlayerPrefs.GetInt("HeadShots") >= 10 && PlayerPrefs.GetString("headshot10") == string.Empty)
			{
				Social.ReportProgress(this.headshots10AID, 100.0, delegate(bool success)
				{
				});
				PlayerPrefs.SetString("headshot10", "done");
			}
			if (PlayerPrefs.GetInt("HeadShots") >= 20 && PlayerPrefs.GetString("headshot20") == string.Empty)
			{
				Social.ReportProgress(this.headshots20AID, 100.0, delegate(bool success)
				{
				});
				PlayerPrefs.SetString("headshot20", "done");
			}
			if (PlayerPrefs.GetInt("HeadShots") >= 50 && PlayerPrefs.GetString("headshot50") == string.Empty)
			{
				Social.ReportProgress(this.headshots50AID, 100.0, delegate(bool success)
				{
				});
				PlayerPrefs.SetString("headshot50", "done");
			}
		}
		// The button's x position is a fraction of screen width: 0.25 here and 0.1725 for the
		// leaderboard button. When the user is not signed in, a press starts sign-in instead of
		// opening the platform UI.
		if (this.mainScreen && GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.05f, Screen.width * 0.05f, Screen.height * 0.07f), string.Empty, this.leaderguiSkin.customStyles[1]))
		{
			print("acheivement");
			if (GoogleAnalyticsV3.instance != null)
			{
				GoogleAnalyticsV3.instance.LogEvent("Army Secret Sniper Mission", "Main Menu", "Acheivement", 1L);
			}
			if (!Social.localUser.authenticated)
			{
				Social.localUser.Authenticate(delegate(bool success)
				{
				});
			}
			else
			{
				Social.ShowAchievementsUI();
			}
		}
		if (PlayerPrefs.GetInt("PostScore") == 1 && Social.localUser.authenticated)
		{
			// The flag is cleared before reporting, so both scores go out once per Start instead
			// of on every GUI pass.
			PlayerPrefs.SetInt("PostScore", 0);
			Social.ReportScore(PlayerPrefs.GetInt("Max_LevelClear"), this.maxlevelClear_LID, delegate(bool success)
			{
			});
			Social.ReportScore(PlayerPrefs.GetInt("TotalKills"), this.maxKillsLID, delegate(bool success)
			{
			});
		}
		if (this.mainScreen && GUI.Button(new Rect(Screen.width * 0.1725f, Screen.height * 0.05f, Screen.width * 0.05f, Screen.height * 0.07f), string.Empty, this.leaderguiSkin.customStyles[2]))
		{
			print("leaderboard");
			if (GoogleAnalyticsV3.instance != null)
			{
				GoogleAnalyticsV3.instance.LogEvent("Army Secret Sniper Mission", "Main Menu", "LeaderBoard", 1L);
			}
			if (!Social.localUser.authenticated)
			{
				Social.localUser.Authenticate(delegate(bool success)
				{
				});
			}
			else
			{
				Social.ShowLeaderboardUI();
			}
		}
	}
}
