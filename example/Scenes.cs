/*
 * Builds each of the four scenes by creating objects, adding the game's scripts and setting the
 * public fields an editor scene would hold, then registers them with Host in build order.
 * Templates made with Host.Prefab stay out of the scene until a script instantiates them, and
 * their field values carry into each copy. Objects that a Host.Touch must reach get a Collider,
 * since Touch does nothing unless both sides have one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The four scenes, built in code from the scripts with the fields a scene would set; sprites and
/// clips are blank named placeholders.
/// </summary>
public static class Scenes {

	// Build order Title, Select, Tienda, Level; Title loads first.
	public static void Start (string prefsFile) {
		// Title is index 0, so Host loads it first; Application.LoadLevel uses these indexes and
		// SceneManager.LoadScene these names.
		Host.Start (prefsFile, ("Title", Title), ("Select", Select), ("Tienda", Tienda), ("Level", Level));
	}

	static void Title () {
		GameMaster master = new GameObject ("GameMaster").AddComponent<GameMaster> ();
		master.hiScoreText = Text ("HiScore");
		master.totalcoinsText = Text ("TotalCoins");
		Button ("Play", "Select");
		Button ("Shop", "Tienda");
		GameObject mute = new GameObject ("Mute");
		mute.AddComponent<SpriteRenderer> ();
		mute.AddComponent<Mute> ().muteSprites = Sprites ("SoundOn", "Muted");
		new GameObject ("Exit").AddComponent<Exit_Application> ();
		GameObject panel = new GameObject ("RankPanel");
		panel.AddComponent<GooglePlay> ();
		// Inactive, so its GooglePlay script gets no Awake at load, only once the panel is
		// activated.
		panel.SetActive (false);
		GameObject rank = new GameObject ("Rank");
		Sound (rank, "click");
		rank.AddComponent<Rank_Option> ().rank_option = panel;
	}

	static void Select () {
		// Five character templates, Player_0 to Player_4, each also reachable by Resources.Load at
		// Players/Player_i.
		for (int i = 0; i <= 4; i++) {
			Host.Prefab ("Player_" + i, "Players/Player_" + i).AddComponent<SpriteRenderer> ().sprite = new Sprite ("Player_" + i);
		}
		new GameObject ("CharacterList");
		GameObject selection = new GameObject ("Selection");
		Player_Selection chooser = selection.AddComponent<Player_Selection> ();
		chooser.buttonAudio = Sound (selection, "play");
		chooser.play = new AudioClip ("play");
		chooser.noPlay = new AudioClip ("noPlay");
		chooser.characterList = new List<GameObject> ();
		Button ("Back", "Title");
	}

	static void Tienda () {
		// One coin text shared by all three shop entries.
		GUIText coins = Text ("Coins");
		Shop<Char_unlock> ("Nave2", coins);
		Shop<Char_unlock1> ("Nave3", coins);
		Shop<Char_unlock2> ("Nave4", coins);
		Button ("Back", "Title");
	}

	static void Level () {
		GameObject spawner = Make ("Spawner", -5, 0);
		Player_Spawner spawn = spawner.AddComponent<Player_Spawner> ();
		spawn.Spawn = spawner.transform;
		// Slots 1 to 4 fill indexes 0 to 3, so index 2 holds Ship3, as LevelTests checks.
		spawn.player = Enumerable.Range (1, 4).Select (Ship).ToArray ();

		// Tagged so scripts can find it by tag; the game-over panel is its child and stays
		// inactive until Score.GameOver shows it.
		GameObject scoreObject = new GameObject ("Score") { tag = "Score" };
		Score score = scoreObject.AddComponent<Score> ();
		score.scoreText = Text ("ScoreText");
		score.monedaText = Text ("CoinText");
		score.gameOverPanel = new GameObject ("GameOver");
		score.gameOverPanel.transform.SetParent (scoreObject.transform);
		score.gameOverPanel.AddComponent<Game_Over> ();
		score.gameOverPanel.SetActive (false);

		Boton_Disparar fire = new GameObject ("Fire").AddComponent<Boton_Disparar> ();
		fire.score = score;
		// Each gun gets its own Bullet template, but all are named Bullet, so every shot is a
		// Bullet(Clone) whichever gun fired it.
		fire.shoot1 = Gun ("Shooter1", 0.5f, 10);
		fire.shoot2 = Gun ("Shooter2", 0.3f, 12);
		fire.shoot3 = Gun ("Shooter3", 0.2f, 15);

		// The pad is 200 by 200 with its pivot at its bottom right corner.
		GameObject pad = Make ("Joystick", 300, 0);
		((RectTransform)pad.transform).sizeDelta = new Vector2 (200, 200);
		// The pad's position is (300, 0) and the local point is the screen point minus that, so a
		// press at (200, 100) lands at (-100, 100).
		pad.AddComponent<Image> ();
		pad.AddComponent<Player_Control_Move> ().speed = 5;
		GameObject knob = new GameObject ("Knob");
		knob.AddComponent<Image> ();
		// The knob becomes the pad's first child.
		knob.transform.SetParent (pad.transform);

		GameObject music = new GameObject ("Music");
		Sound (music, "music");
		GameObject pause = new GameObject ("Pause");
		pause.AddComponent<SpriteRenderer> ();
		Pause_Script pauser = pause.AddComponent<Pause_Script> ();
		// The pause script gets the music object itself, not its AudioSource.
		pauser.sonidoJuego = music;
		pauser.pauseSprites = Sprites ("Pause", "Resume");
		new GameObject ("Instructions").AddComponent<Instrucciontouch> ();

		// Both enemies start at x = 10, one at z = 0 and the follower at z = 3.
		Enemy ("Enemy", 0, EnemyBullet ("EnemyBullet", 8));
		GameObject follow = EnemyBullet ("FollowBullet", 0);
		follow.AddComponent<Enemy_Bullet_Follow> ().speed = 6;
		Enemy ("Follower", 3, follow);

		Make ("Wall", -12, 0).tag = "Wall";
		GameObject rock = Make ("Rock", 4, -3);
		rock.tag = "Enemy";
		// The rock carries the Enemy tag but only Chars_Life, no Enemy_Life or movement.
		rock.AddComponent<Chars_Life> ();
	}

	static GameObject Make (string name, float x, float z) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0, z);
		// With this Collider every object made here can take part in Host.Touch.
		o.AddComponent<Collider> ();
		return o;
	}

	static GUIText Text (string name) {
		return new GameObject (name).AddComponent<GUIText> ();
	}

	static AudioSource Sound (GameObject o, string clip) {
		AudioSource source = o.AddComponent<AudioSource> ();
		source.clip = new AudioClip (clip);
		return source;
	}

	static Sprite[] Sprites (params string[] names) {
		return names.Select (n => new Sprite (n)).ToArray ();
	}

	static void Button (string name, string level) {
		GameObject button = new GameObject (name);
		Sound (button, "click");
		button.AddComponent<Change_Level> ().level = level;
	}

	static void Shop<T> (string name, GUIText coins) where T : Component, new() {
		GameObject ship = new GameObject (name);
		ship.AddComponent<SpriteRenderer> ();
		Sound (ship, "sale");
		// dynamic because the three shop types share these field names but no common type; a
		// missing field throws at run time, when the scene is built.
		dynamic shop = ship.AddComponent<T> ();
		shop.coinText = coins;
		shop.sale = new AudioClip ("sale");
		shop.noSale = new AudioClip ("noSale");
		// Locked look first, then the open one, e.g. Nave2_locked and Nave2.
		shop.shipSprites = Sprites (name + "_locked", name);
	}

	static GameObject Ship (int slot) {
		GameObject ship = Host.Prefab ("Ship" + slot);
		// The Player tag is how Shooter finds the ship after it is spawned.
		ship.tag = "Player";
		ship.AddComponent<SpriteRenderer> ();
		Change_material look = ship.AddComponent<Change_material> ();
		Sprite[] naves = Sprites ("nave1", "nave2", "nave3", "nave4");
		look.nave1 = naves [0];
		look.nave2 = naves [1];
		look.nave3 = naves [2];
		look.nave4 = naves [3];
		ship.AddComponent<Animator> ();
		Sound (ship, "explosion");
		ship.AddComponent<Rigidbody> ();
		ship.AddComponent<Collider> ();
		Player_Life life = ship.AddComponent<Player_Life> ();
		// This sets a tag field of Player_Life's own, since Component.tag has no setter; it
		// matches the tag EnemyBullet gives enemy shots.
		life.tag = "EnemyBullet";
		life.life = 3;
		return ship;
	}

	static Shooter Gun (string name, float fireRate, float speed) {
		GameObject gun = new GameObject (name);
		Sound (gun, "laser");
		Shooter shooter = gun.AddComponent<Shooter> ();
		shooter.fireRate = fireRate;
		shooter.Bullet = Host.Prefab ("Bullet");
		shooter.Bullet.tag = "Bullet";
		shooter.Bullet.AddComponent<Bullet_Move> ().speed = speed;
		shooter.Bullet.AddComponent<Rigidbody> ();
		shooter.Bullet.AddComponent<Collider> ();
		return shooter;
	}

	static GameObject EnemyBullet (string name, float speed) {
		GameObject bullet = Host.Prefab (name);
		bullet.tag = "EnemyBullet";
		bullet.AddComponent<Enemy_Bullet_Move> ().speed = speed;
		bullet.AddComponent<Rigidbody> ();
		bullet.AddComponent<Collider> ();
		return bullet;
	}

	static void Enemy (string name, float z, GameObject bullet) {
		GameObject enemy = Make (name, 10, z);
		enemy.tag = "Enemy";
		enemy.AddComponent<Enemy_Move> ().speed = 1;
		Enemy_Life life = enemy.AddComponent<Enemy_Life> ();
		// Matches the Bullet tag that Gun gives the ship's shots; each kill is worth 10 points.
		life.tag = "Bullet";
		life.life = 2;
		life.scoreValue = 10;
		Enemy_Shooter gun = enemy.AddComponent<Enemy_Shooter> ();
		gun.Bullet = bullet;
		gun.Spawn = enemy.transform;
		gun.nextFire = 2;
		enemy.AddComponent<Animator> ();
		Sound (enemy, "hit");
		enemy.AddComponent<Rigidbody> ();
	}
}
