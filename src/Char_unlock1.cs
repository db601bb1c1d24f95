/*
 * Shop item that sells a ship for 20 coins. Start reads the coin balance and the ship's owned flag
 * from PlayerPrefs and shows the locked or owned sprite. A click buys the ship, plays the refusal
 * clip, or logs that it is already owned. Buy saves the preferences and reloads "Tienda" after one
 * second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Char_unlock1 : MonoBehaviour {

	public int nave3;
	int coin;

	public GUIText coinText;

	AudioSource cashAudio;
	public AudioClip sale;
	public AudioClip noSale;

	public Sprite[] shipSprites = new Sprite[2];

	public string nave3Key = "nave3";
	string coinKey = "Coin";

	void Awake () {
		cashAudio = GetComponent<AudioSource>();
	}

	void Start () {

		coin = PlayerPrefs.GetInt(coinKey);
		coinText.text = "Total Coins: "+coin.ToString();

		nave3 = PlayerPrefs.GetInt (nave3Key, 0);

		if (nave3 == 1) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [1];
		}
		if (nave3 == 0) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [0];
		}

	}
	
	// Update is called once per frame
	void Update () {


		
	}

	void OnMouseDown () {

		if (coin >= 20 && nave3 == 0) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [1];

			PlayerPrefs.SetInt (nave3Key, 1);
			// The balance is written from the value read in Start, so 25 coins are stored as 5.
			PlayerPrefs.SetInt (coinKey, coin - 20);
			StartCoroutine (Buy ());
		}
		else if (coin < 20 && nave3 == 0) {
			cashAudio.clip = noSale;
			GetComponent<AudioSource> ().Play ();
			Debug.Log ("No tienes suficientes monedas");
		} else if (nave3 == 1) {
			Debug.Log ("Ya tienes esta nave");
		} 
	}

	IEnumerator Buy () {
		cashAudio.clip = sale;
		GetComponent<AudioSource> ().Play ();

		PlayerPrefs.Save ();

		yield return new WaitForSeconds (1.0f);
		SceneManager.LoadScene ("Tienda");
	}
}
