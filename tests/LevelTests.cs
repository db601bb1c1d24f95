/*
 * Runs the Level scene that Scenes builds and checks the game's rules through Host calls and the
 * helpers of Play: ship choice, joystick movement, firing by coins, enemy fire and deaths, saved
 * coins and high score, the game-over menu, pause, instructions and Chars_Life. Timings and
 * positions follow the speeds, rates and positions Scenes sets.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play {

	/// <summary>
	/// Looked up on each use rather than kept, since a scene load destroys the old Score, which
	/// then compares equal to null.
	/// </summary>
	Score score { get { return Find ("Score").GetComponent<Score> (); } }

	static int Bullets { get { return Host.Objects.Count (o => o.name == "Bullet(Clone)"); } }

	static void Press (string what) {
		Host.Pointer (Find ("Fire"), what, new Vector2 (0, 0));
	}

	// Four hits by the ship's tag in one frame, then the half second of its death.
	static void Crash () {
		GameObject ship = Find ("Ship1(Clone)"), shot = Find ("EnemyBullet(Clone)");
		Host.Touch (ship, shot);
		Host.Touch (ship, shot);
		Assert.False (ship.GetComponent<Animator> ().enabled);
		Host.Touch (ship, shot);
		Host.Touch (ship, shot);
		Wait (0.5f);
	}

	[Fact]
	public void TheChosenShipIsSpawnedWearingItsSlotsSprite () {
		PlayerPrefs.SetInt ("jugador", 2);
		Go ("Level");
		Assert.Equal ("Player", Find ("Ship3(Clone)").tag);
		Assert.Equal ("nave3", Sprite ("Ship3(Clone)"));
	}

	[Fact]
	public void JoystickGivesADirectionFromWhereItIsPressedAndMovesTheShip () {
		Go ("Level");
		GameObject pad = Find ("Joystick");
		RectTransform knob = Find ("Knob").GetComponent<Image> ().rectTransform;
		Host.Pointer (pad, "down", new Vector2 (200, 100));
		Host.Pointer (pad, "down", new Vector2 (300, 100));
		Assert.Equal (66.67f, knob.anchoredPosition.x, 2);
		Host.Pointer (pad, "drag", new Vector2 (200, 200));
		Assert.Contains ("(0.0, 0.0, 0.0)\n(1.0, 0.0, 0.0)\n(0.0, 0.0, 1.0)", output.ToString ());
		Wait (0.2f);
		// The ship starts from the spawner's x = -5; the pad's speed of 5 for 0.2 s gives the 1
		// unit along z.
		Assert.Equal (new Vector3 (-5, 0, 1).ToString (), Find ("Ship1(Clone)").transform.position.ToString ());
		Host.Pointer (pad, "up", new Vector2 (0, 0));
		Assert.Equal (0, knob.anchoredPosition.y);
		Host.Key ("Horizontal", 1);
		Wait (0.2f);
		// With the Horizontal axis at 1, another 0.2 s at speed 5 moves x from -5 to -4.
		Assert.Equal (new Vector3 (-4, 0, 1).ToString (), Find ("Ship1(Clone)").transform.position.ToString ());
	}

	[Fact]
	public void HeldFireShootsByTheRunsCoinsAndBulletsFlyRightUntilAnEnemyOrASecond () {
		Go ("Level");
		Press ("down");
		Wait (0.6f);
		// Shooter1 fires at most every 0.5 s, so 0.6 s held gives a shot at once and another at
		// 0.5.
		Assert.Equal (2, Count ("sound Shooter1: laser"));
		Assert.True (Find ("Bullet(Clone)").transform.position.x > -4);
		Hit ("Bullet(Clone)", "Enemy");
		Assert.Equal (1, Bullets);
		score.moneda = 1;
		// Setting the coins directly switches the gun: one shot each from Shooter2 and Shooter3
		// follows.
		Wait (0.1f);
		score.moneda = 5;
		Wait (0.1f);
		Press ("up");
		Assert.Equal (1, Count ("sound Shooter2: laser"));
		Assert.Equal (1, Count ("sound Shooter3: laser"));
		Wait (1.1f);
		Assert.Equal (0, Bullets);
		Object.Destroy (Find ("Ship1(Clone)"));
		Host.Frame (0);
		Press ("down");
		Wait (0.5f);
		// With the ship gone, Laser finds no Player tag and fires nothing.
		Assert.Equal (0, Bullets);
	}

	[Fact]
	public void EnemiesDriftAndFireAndHitsKillThemForScoreAndACoinButAWallGivesNone () {
		Go ("Level");
		Wait (0.5f);
		// Enemy speed 1 over 0.5 s takes x from 10 to 9.5; a shot at speed 8 leaving x = 10 at
		// once would be at 6.
		Assert.Equal (9.5f, Find ("Enemy").transform.position.x, 3);
		Assert.Equal (6, Find ("EnemyBullet(Clone)").transform.position.x, 3);
		Vector3 follow = Find ("FollowBullet(Clone)").transform.position;
		Assert.True (follow.x < 8 && follow.z < 3);
		Hit ("Ship1(Clone)", "EnemyBullet(Clone)");
		Assert.Null (Find ("EnemyBullet(Clone)"));
		Wait (0.5f);
		Assert.Null (Find ("FollowBullet(Clone)"));
		Wait (1.1f);
		// The waits now total 2.1 s, past the nextFire of 2 that Scenes gives the enemies.
		Assert.NotNull (Find ("EnemyBullet(Clone)"));

		Press ("down");
		Host.Frame (0);
		GameObject enemy = Find ("Enemy"), bullet = Find ("Bullet(Clone)");
		Host.Touch (enemy, bullet);
		Assert.Contains ("sound Enemy: hit", output.ToString ());
		Assert.False (enemy.GetComponent<Animator> ().GetBool ("Die"));
		Host.Touch (enemy, bullet);
		Host.Touch (enemy, bullet);
		Assert.True (enemy.GetComponent<Animator> ().GetBool ("Die"));
		Wait (0.3f);
		Assert.Null (Find ("Enemy"));
		// scoreValue 10, and the one coin AddScore adds per kill.
		Assert.Equal ("Score: 10", Text ("ScoreText"));
		Assert.Equal ("Coins: 1", Text ("CoinText"));
		Hit ("Follower", "Wall");
		Assert.Null (Find ("Follower"));
		Assert.Equal (10, score.score);
	}

	[Fact]
	public void ShipDeathSavesTheRunsCoinsKeepsTheBetterHiscoreAndShowsGameOver () {
		PlayerPrefs.SetInt ("Coin", 5);
		PlayerPrefs.SetInt ("Hiscore", 50);
		Go ("Level");
		score.AddScore (30);
		Crash ();
		Assert.Contains ("sound Ship1(Clone): explosion", output.ToString ());
		Assert.Null (Find ("Ship1(Clone)"));
		Assert.NotNull (Find ("GameOver"));
		// 5 saved plus the run's one coin from AddScore; 30 is below 50, so the high score stays.
		Assert.Equal (6, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal (50, PlayerPrefs.GetInt ("Hiscore"));
		Go ("Level");
		score.AddScore (60);
		Crash ();
		Assert.Equal (7, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal (60, PlayerPrefs.GetInt ("Hiscore"));
	}

	[Fact]
	public void GameOverMenuReplaysOrGoesToSelectOrTitle () {
		Go ("Level");
		score.GameOver ();
		Host.Frame (0);
		Button ("GameOver", "Jugar");
		Assert.Null (Find ("GameOver"));
		Assert.NotNull (Find ("Ship1(Clone)"));
		score.GameOver ();
		Host.Frame (0);
		Button ("GameOver", "Elegir");
		Assert.NotNull (Find ("Selection"));
		Go ("Level");
		score.GameOver ();
		Host.Frame (0);
		Button ("GameOver", "Principio");
		Assert.NotNull (Find ("GameMaster"));
	}

	[Fact]
	public void PauseStopsTimeAndTheGameSoundUntilTappedAgain () {
		Go ("Level");
		Tap ("Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.Null (Find ("Music"));
		Assert.Equal ("Resume", Sprite ("Pause"));
		Wait (1);
		// With timeScale 0, Host.Frame's deltaTime is 0, so the enemy stays at x = 10.
		Assert.Equal (10, Find ("Enemy").transform.position.x);
		Tap ("Pause");
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (Find ("Music"));
		Assert.Equal ("Pause", Sprite ("Pause"));
	}

	[Fact]
	public void InstructionsGoOnATap () {
		Go ("Level");
		Tap ("Instructions");
		Assert.Null (Find ("Instructions"));
	}

	[Fact]
	public void CharsLifeGoesOnlyOnATouchWithItsOwnTag () {
		Go ("Level");
		Hit ("Rock", "Wall");
		Assert.NotNull (Find ("Rock"));
		// Find("Enemy") is the drifting enemy, tagged Enemy like the rock, while the wall is
		// tagged Wall.
		Hit ("Rock", "Enemy");
		Assert.Null (Find ("Rock"));
	}
}
