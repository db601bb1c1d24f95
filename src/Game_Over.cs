using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Game_Over : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void Jugar () {
		// Reloads the current scene to restart the run.
		Application.LoadLevel (Application.loadedLevel);	
	}

	public void Elegir () {
		SceneManager.LoadScene ("Select");
	}

	public void Principio () {
		SceneManager.LoadScene ("Title");
	}

}
