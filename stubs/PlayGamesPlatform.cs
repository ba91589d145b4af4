// Plain stand-in for the sign-in service's plug-in (GooglePlayGames), not the service: Activate()
// installs one platform for the run behind Social. Sign-in succeeds for a local player; reported
// achievements and posted scores are kept for the run, printed, and listed by the Show...UI calls.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		List<string> achievements = new List<string> ();
		List<string> scores = new List<string> ();

		public bool authenticated { get; private set; }

		public ILocalUser localUser { get { return this; } }

		public static PlayGamesPlatform Activate () {
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform ();
			return (PlayGamesPlatform)Social.Active;
		}

		public void Authenticate (System.Action<bool> callback) {
			authenticated = true;
			Engine.Print ("signed in: local player");
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, System.Action<bool> callback) {
			achievements.Add (achievementID + " " + progress + "%");
			Engine.Print ("achievement reported: " + achievementID + " " + progress + "%");
			callback (authenticated);
		}

		public void ReportScore (long score, string board, System.Action<bool> callback) {
			scores.Add (board + " " + score);
			Engine.Print ("score posted: " + board + " " + score);
			callback (authenticated);
		}

		public void ShowAchievementsUI () {
			Engine.Print ("achievements UI: " + string.Join (", ", achievements));
		}

		public void ShowLeaderboardUI () {
			Engine.Print ("leaderboard UI: " + string.Join (", ", scores));
		}
	}
}
