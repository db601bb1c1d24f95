/*
 * Shop item that sells a ship for 30 coins. Start shows an ad, reads the coin balance and the
 * ship's owned flag from PlayerPrefs, and shows the locked or owned sprite. A click buys the ship,
 * plays the refusal clip, or logs that it is already owned. Buy saves the preferences and reloads
 * "Tienda" after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Char_unlock2 : MonoBehaviour {

	public int nave4;
	int coin;

	public GUIText coinText;

	AudioSource cashAudio;
	public AudioClip sale;
	public AudioClip noSale;

	public Sprite[] shipSprites = new Sprite[2];

	public string nave4Key = "nave4";
	string coinKey = "Coin";

	void Awake () {
		cashAudio = GetComponent<AudioSource>();
	}

	void Start () {

		coin = PlayerPrefs.GetInt(coinKey);
		coinText.text = "Total Coins: "+coin.ToString();

		nave4 = PlayerPrefs.GetInt (nave4Key, 0);

		if (nave4 == 1) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [1];
		}
		if (nave4 == 0) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [0];
		}
	}
	
	// Update is called once per frame
	void Update () {


		
	}

	void OnMouseDown () {

		if (coin >= 30 && nave4 == 0) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [1];

			PlayerPrefs.SetInt (nave4Key, 1);
			// The balance is written from the value read in Start, so 45 coins are stored as 15.
			PlayerPrefs.SetInt (coinKey, coin - 30);
			StartCoroutine (Buy ());
		}
		else if (coin < 30 && nave4 == 0) {
			cashAudio.clip = noSale;
			GetComponent<AudioSource> ().Play ();
			Debug.Log ("No tienes suficientes monedas");
		} else if (nave4 == 1) {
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
