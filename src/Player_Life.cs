/*
 * Each trigger hit from a collider whose tag equals the inspector tag costs one life. At exactly
 * zero, Die enables the animator, plays the death animation and sound, waits half a second, then
 * calls score.GameOver and destroys the ship.
 */
using UnityEngine;
using System.Collections;

public class Player_Life : MonoBehaviour {

	public string tag;
	public int scoreValue;
	public int life;

	Score score;

	Animator animator;

	// Use this for initialization
	void Start () {

		animator = GetComponent <Animator> ();
		animator.enabled = false;
		GameObject scoreObject = GameObject.FindWithTag ("Score");
		if (scoreObject != null) {
			score = scoreObject.GetComponent<Score>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == tag) {

			life--;

			if (life == 0) {

				StartCoroutine (Die ());
			}
		}
	}

	IEnumerator Die () {
		animator.enabled = true;
		animator.SetBool ("Die", true);
		GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		score.GameOver ();
		Destroy (this.gameObject);
	}
}
