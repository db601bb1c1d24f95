/*
 * Each click toggles pause. Pausing shows the second sprite, sets Time.timeScale to 0 and
 * deactivates sonidoJuego. Resuming reverses all three. Start always begins unpaused with the
 * first sprite.
 */
using UnityEngine;

public class Pause_Script : MonoBehaviour {

	public bool paused;

	public GameObject sonidoJuego;

	public Sprite[] pauseSprites = new Sprite[2];

	// Use this for initialization
	void Start () {
		paused = false;

		if (paused == true) {
			GetComponent<SpriteRenderer> ().sprite = pauseSprites [1];
		}
		if (paused == !true) {
			GetComponent<SpriteRenderer> ().sprite = pauseSprites [0];
		}

	}

	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown () {

		paused = !paused;

		if (paused == true) {
			GetComponent<SpriteRenderer> ().sprite = pauseSprites [1];
			// Mouse clicks are still handled at timeScale 0, so this same button can resume the
			// game.
			Time.timeScale = 0;
			sonidoJuego.SetActive (false);
		} else if (paused == !true) {
			GetComponent<SpriteRenderer> ().sprite = pauseSprites [0];
			Time.timeScale = 1;
			sonidoJuego.SetActive (true);
		}

	}


}
