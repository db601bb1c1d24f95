using UnityEngine;

public class Player_Spawner : MonoBehaviour {

	public GameObject[] player;
	public Transform Spawn;

	public int index;

	// Use this for initialization
	void Start () {

		// The index comes from Player_Selection and must be within the player array.
		index = PlayerPrefs.GetInt("jugador");
		Instantiate (player[index], Spawn.position, Spawn.rotation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
