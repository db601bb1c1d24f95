using UnityEngine;
using System.Collections;

public class Enemy_Life : MonoBehaviour {

	/// <summary>
	/// Collider tag that costs one life; it hides the inherited Component.tag.
	/// </summary>
	public string tag;
	public int scoreValue;
	public int life;

	Score score;

	Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent <Animator> ();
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

			// Each matching hit takes one life; the die coroutine starts when life reaches zero.
			life--;

			if (life == 0) {

				StartCoroutine (Die ());
			}
		}
			
		// Touching a Wall removes the enemy without adding score.
		if (other.tag == "Wall") {

			Destroy (this.gameObject);
		}

		if (other.tag == "Bullet") {
			GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Waits 0.3 seconds for the death animation. Destroy takes effect at the end of the frame, so
	/// AddScore still runs.
	/// </summary>
	IEnumerator Die () {
		animator.SetBool ("Die", true);
		yield return new WaitForSeconds (0.3f);
		Destroy (this.gameObject);
		score.AddScore (scoreValue);
	}
}
