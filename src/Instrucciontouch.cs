using UnityEngine;

public class Instrucciontouch : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown () {
		// Any tap removes the instruction overlay for good.
		Destroy (this.gameObject);
	}

}
