/*
 * Shop item that sells a ship for 10 coins. Start shows an ad, reads the coin balance and the
 * ship's owned flag from PlayerPrefs, and shows the locked or owned sprite. A click buys the ship,
 * plays the refusal clip, or logs that it is already owned. Buy saves the preferences and reloads
 * "Tienda" after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Char_unlock : MonoBehaviour {

	public int nave2;
	int coin;

	public GUIText coinText;

	AudioSource cashAudio;
	public AudioClip sale;
	public AudioClip noSale;

	public Sprite[] shipSprites = new Sprite[2];

	public string nave2Key = "nave2";
	string coinKey = "Coin";

	void Awake () {
		cashAudio = GetComponent<AudioSource>();
	}

	void Start () {

		Advertisement.Show ();
		coin = PlayerPrefs.GetInt(coinKey);
		coinText.text = "Total Coins: "+coin.ToString();

		nave2 = PlayerPrefs.GetInt (nave2Key, 0);

		if (nave2 == 1) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [1];
		}
		if (nave2 == 0) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [0];
		}

	}
	
	// Update is called once per frame
	void Update () {


		
	}

	void OnMouseDown () {

		if (coin >= 10 && nave2 == 0) {
			GetComponent<SpriteRenderer> ().sprite = shipSprites [1];

			PlayerPrefs.SetInt (nave2Key, 1);
			// The balance is written from the value read in Start, so 25 coins are stored as 15.
			PlayerPrefs.SetInt (coinKey, coin - 10);
			StartCoroutine (Buy ());
		}
		else if (coin < 10 && nave2 == 0) {
			cashAudio.clip = noSale;
			GetComponent<AudioSource> ().Play ();
			Debug.Log ("No tienes suficientes monedas");
		} else if (nave2 == 1) {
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
