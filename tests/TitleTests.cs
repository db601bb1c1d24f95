/*
 * Starts in the title scene and checks its labels, sign-in, ad, time reset, scene buttons, mute,
 * rank panel and the Play Games calls through taps, presses and logged output.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play {

	[Fact]
	public void TitleShowsSavedScoreAndCoinsSignsInShowsAnAdAndResetsTime () {
		PlayerPrefs.SetInt ("Hiscore", 70);
		PlayerPrefs.SetInt ("Coin", 12);
		Social.localUser.authenticated = false;
		Time.timeScale = 0;
		Go ("Title");
		Assert.Equal ("Hi Score: 70", Text ("HiScore"));
		Assert.Equal ("Total Coins: 12", Text ("TotalCoins"));
		Assert.True (Social.localUser.authenticated);
		Assert.Contains ("ad: an ad would show", output.ToString ());
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void SceneButtonPlaysItsSoundAndLoadsItsSceneHalfASecondLater () {
		Tap ("Shop");
		Assert.Contains ("sound Shop: click", output.ToString ());
		// Wait rounds this to 20 frames of 0.02 seconds, so the title is still loaded, and 5 more
		// frames reach half a second and the shop.
		Wait (0.4f);
		Assert.NotNull (Find ("GameMaster"));
		Wait (0.1f);
		Assert.NotNull (Find ("Nave2"));
	}

	[Fact]
	public void ExitQuits () {
		Tap ("Exit");
		Assert.True (Host.quit);
	}

	[Fact]
	public void MuteSwapsVolumeAndIconAndTheNextSceneFollowsTheVolume () {
		Tap ("Mute");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("Muted", Sprite ("Mute"));
		// Reloading the title keeps the muted icon because it follows the volume left by the
		// earlier tap.
		Go ("Title");
		Assert.Equal ("Muted", Sprite ("Mute"));
		Tap ("Mute");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("SoundOn", Sprite ("Mute"));
	}

	[Fact]
	public void RankShowsAndHidesThePanelWithItsSound () {
		Tap ("Rank");
		Assert.NotNull (Find ("RankPanel"));
		Tap ("Rank");
		Assert.Null (Find ("RankPanel"));
		Assert.Equal (2, Count ("sound Rank: click"));
	}

	[Fact]
	public void LeaderboardAndAchievementsShowWhenSignedInAndOtherwiseSignIn () {
		Tap ("Rank");
		Social.localUser.authenticated = false;
		// While signed out, the first press only signs in and shows no leaderboard, and the second
		// press shows it.
		Button ("RankPanel", "Ranking");
		Assert.True (Social.localUser.authenticated);
		Assert.DoesNotContain ("leaderboard", output.ToString ());
		Button ("RankPanel", "Ranking");
		Button ("RankPanel", "Medals");
		Assert.Contains ("Play Games: leaderboard YOUR_LEADERBOARD_ID shown", output.ToString ());
		Assert.Contains ("Play Games: achievements shown", output.ToString ());
	}
}
