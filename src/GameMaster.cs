/*
 * Title menu setup. Awake activates the Google Play Games platform and sets Time.timeScale back to
 * 1. Start requests sign-in, shows a Unity ad, and fills the labels with the stored high score and
 * coin total.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMaster : MonoBehaviour {

	public GUIText hiScoreText;
	public GUIText totalcoinsText;

	int coin;
	public int hiScore;

	public string coinKey = "Coin";
	public string highScoreKey = "Hiscore";

	void Awake () {

		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
		GooglePlayGames.PlayGamesPlatform.Activate();
		Time.timeScale = 1f;
	}

	void Start()
	{

		((GooglePlayGames.PlayGamesPlatform)Social.Active).Authenticate((bool success) =>
			{
				return;
			}, true);

		//Unity Advertising
		UnityEngine.Advertisements.Advertisement.Show ();

		hiScoreText.text = "Hi Score: "+PlayerPrefs.GetInt(highScoreKey).ToString ();
		totalcoinsText.text = "Total Coins: "+PlayerPrefs.GetInt(coinKey).ToString();
	}
	// Update is called once per frame
	void Update () {

	}
}
