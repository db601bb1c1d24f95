using UnityEngine;

/// <summary>
/// One of Boton_Disparar's guns: fires its Bullet from the ship at most once every fireRate
/// seconds.
/// </summary>
public class Shooter : MonoBehaviour {

	public GameObject Bullet;
	public float fireRate;

	float nextFire;
	AudioSource shotAudio;

	void Awake () {
		shotAudio = GetComponent<AudioSource> ();
	}

	/// <summary>
	/// Called every frame while the button is held; the ship is spawned at run time, so it is
	/// found by its tag, and with no ship nothing fires.
	/// </summary>
	public void Laser () {
		GameObject player = GameObject.FindGameObjectWithTag ("Player");

		if (player == null || Time.time < nextFire) {
			return;
		}
		nextFire = Time.time + fireRate;
		Instantiate (Bullet, player.transform.position, player.transform.rotation);
		shotAudio.Play ();
	}
}
