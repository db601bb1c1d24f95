using UnityEngine;

public class Rank_Option : MonoBehaviour {

	public GameObject rank_option;
	public bool showed;

	// Use this for initialization
	void Start () {
		showed = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown () {
		// Each tap flips the panel and plays the sound in either state.
		showed = !showed;

		if (showed == true) { 
			rank_option.SetActive (true);
			GetComponent<AudioSource> ().Play ();
		} else if (showed == !true) {
			rank_option.SetActive (false);
			GetComponent<AudioSource> ().Play ();
		}
	}
}
