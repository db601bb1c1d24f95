using UnityEngine;

public class Chars_Life : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other) {
		// Compares against this object's own tag, so only colliders with the same tag remove it.
		if (other.tag == tag) {
			Destroy (gameObject);
		}
	}
}
