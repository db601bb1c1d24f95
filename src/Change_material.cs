/*
 * Picks the ship sprite from the selection stored under "jugador" when the object starts, with 0
 * to 3 mapping to nave1 to nave4.
 */
using UnityEngine;

public class Change_material : MonoBehaviour {

	public Sprite nave1;
	public Sprite nave2;
	public Sprite nave3;
	public Sprite nave4;

	public int index;

	void SetSprite1 () {
		gameObject.GetComponent<SpriteRenderer> ().sprite = nave1;
	}
	void SetSprite2 () {
		gameObject.GetComponent<SpriteRenderer> ().sprite = nave2;
	}
	void SetSprite3 () {
		gameObject.GetComponent<SpriteRenderer> ().sprite = nave3;
	}
	void SetSprite4	 () {
		gameObject.GetComponent<SpriteRenderer> ().sprite = nave4;
	}

	// Use this for initialization
	public void Start () {

		// A missing key reads as 0, which gives nave1. Any value outside 0–3 leaves the current
		// sprite in place.
		index = PlayerPrefs.GetInt ("jugador");

		if (index == 0) {
			SetSprite1 ();
		}

		if (index == 1) {
			SetSprite2 ();
		}

		if (index == 2) {
			SetSprite3 ();
		}

		if (index == 3) {
			SetSprite4 ();
		}
	}

	// Update is called once per frame
	public void Update () {

		
	}
}
