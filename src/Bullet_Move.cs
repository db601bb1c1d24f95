using UnityEngine;

public class Bullet_Move : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
		// Velocity is set once at spawn along the bullet's local right axis.
		this.GetComponent<Rigidbody> ().velocity = transform.right * speed;
		// Bullets live one second whether or not they hit anything.
		Destroy (this.gameObject, 1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == "Enemy") {
			Destroy(this.gameObject);
		}
	}

}
