using UnityEngine;

/// <summary>
/// Score and coins of this run, on the object tagged "Score"; at game over the coins join the
/// saved ones and a better score becomes the high score.
/// </summary>
public class Score : MonoBehaviour {

	public GUIText scoreText;
	public GUIText monedaText;
	public GameObject gameOverPanel;

	public int score;
	public int moneda;

	string coinKey = "Coin";
	string highScoreKey = "Hiscore";

	// Use this for initialization
	void Start () {
		ShowText ();
	}

	/// <summary>
	/// Each kill adds its value and one coin.
	/// </summary>
	public void AddScore (int value) {
		score += value;
		moneda += 1;
		ShowText ();
	}

	void ShowText () {
		scoreText.text = "Score: " + score.ToString ();
		monedaText.text = "Coins: " + moneda.ToString ();
	}

	public void GameOver () {
		PlayerPrefs.SetInt (coinKey, PlayerPrefs.GetInt (coinKey) + moneda);
		// A lower score keeps the saved one.
		if (score > PlayerPrefs.GetInt (highScoreKey)) {
			PlayerPrefs.SetInt (highScoreKey, score);
		}
		PlayerPrefs.Save ();
		gameOverPanel.SetActive (true);
	}
}
