using UnityEngine;

public class Enemy_Move : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
		// Enemies drift against their local right axis at a constant speed set once.
		GetComponent<Rigidbody> ().velocity = transform.right * -speed;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
