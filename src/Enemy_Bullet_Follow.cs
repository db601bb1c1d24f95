/*
 * Moves a bullet in a straight line toward where the "Player" object stood when the bullet
 * started. The heading is fixed in Start and is not re-aimed later.
 */
using UnityEngine;

public class Enemy_Bullet_Follow : MonoBehaviour {

	GameObject player;

	public Vector3 destination;
	public Vector3 begining;

	public float speed = 0.5f;
	public float rotationSpeed = 5.0f;

	// Use this for initialization
	void Start () {
	
		player = GameObject.FindGameObjectWithTag ("Player");

		if (player == null) {
			Destroy (this.gameObject);
			return;
		}
		begining = transform.position;
		destination = player.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (player == null) {
			return;
		}
	
		float distFromPlayer = Vector3.Distance (player.transform.position, transform.position);

		// Motion only happens within 100 units of the player. Scaling by Time.deltaTime keeps the
		// speed independent of the frame rate.
		if(distFromPlayer < 100f) {

			Vector3 direction = destination-begining;
			direction.Normalize ();

			float unitsToMove = speed * Time.deltaTime;

			transform.position += (direction * unitsToMove);
		}
	}
}
