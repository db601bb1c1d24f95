using UnityEngine;

public class Enemy_Bullet_Move : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
		// Moves against the local right axis, the opposite way to player bullets.
		this.GetComponent<Rigidbody> ().velocity = transform.right * -speed;
		// Enemy bullets expire after one second.
		Destroy (this.gameObject, 1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			Destroy(this.gameObject);
		}
	}

}
