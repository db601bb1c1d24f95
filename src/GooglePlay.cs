/*
 * Button handlers that open the Google Play leaderboard or achievements screen when the local user
 * is signed in. Otherwise they only start a sign-in, and the button must be pressed again to open
 * the screen.
 */
using UnityEngine;

public class GooglePlay : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public void Ranking () {
	
		if (Social.localUser.authenticated) {
			GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
		} else {
			// Login
			Social.localUser.Authenticate((bool success) => {
				return;});
	}
	}

	public void Medals () {

		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();
		} else {
			Social.localUser.Authenticate((bool success) => {
				return;});
		}
	
	}

}
