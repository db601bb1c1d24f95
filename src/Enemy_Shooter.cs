using UnityEngine;
using System.Collections;

public class Enemy_Shooter : MonoBehaviour {

	public GameObject Bullet;
	public Transform Spawn;
	public int nextFire;

	// Use this for initialization
	void Start () {
		StartCoroutine (Shot ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Fires one bullet, then waits nextFire seconds, for as long as this object lives.
	/// </summary>
	IEnumerator Shot () {
		while (true) {
			Instantiate (Bullet, Spawn.position, Spawn.rotation);
			yield return new WaitForSeconds (nextFire);
		}
	}
}
