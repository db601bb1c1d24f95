using UnityEngine;

public class Mute : MonoBehaviour {

	public bool muted;
	public int volumen;

	public Sprite[] muteSprites = new Sprite[2];

	// Use this for initialization
	void Start () {
		// muted follows the current volume, so the first tap turns the sound back on once it is off.
		muted = AudioListener.volume == 0;
		volumen = 0;

		// The icon follows the real listener volume; a volume other than 0 or 1 leaves the sprite
		// as it is.
		if (AudioListener.volume == 0) {
			GetComponent<SpriteRenderer> ().sprite = muteSprites [1];
		}
		if (AudioListener.volume == 1) {
			GetComponent<SpriteRenderer> ().sprite = muteSprites [0];
		}

	}

	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown () {

		muted = !muted;

		if (muted == true) {
			GetComponent<SpriteRenderer> ().sprite = muteSprites [1];
			AudioListener.volume = 0;
		} 
		else if (muted == !true) {
			GetComponent<SpriteRenderer> ().sprite = muteSprites [0];
			AudioListener.volume = 1;
		}

	}
}
