// Stand-in for the Play Games plug-in and Unity's Social API: no service is reached, signing in
// always succeeds and the leaderboard and achievements are only named.
using System;

namespace UnityEngine {
	public class LocalUser {
		public bool authenticated;
		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			callback (true);
		}
	}

	public static class Social {
		public static object Active;
		public static LocalUser localUser = new LocalUser ();
		public static void ShowAchievementsUI () { Debug.Log ("Play Games: achievements shown"); }
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform {
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance = new PlayGamesPlatform ();

		public static PlayGamesPlatform Activate () {
			UnityEngine.Social.Active = Instance;
			return Instance;
		}
		public void Authenticate (Action<bool> callback, bool silent) { UnityEngine.Social.localUser.Authenticate (callback); }
		public void ShowLeaderboardUI (string leaderboardId) { UnityEngine.Debug.Log ("Play Games: leaderboard " + leaderboardId + " shown"); }
	}
}
