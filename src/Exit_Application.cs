using UnityEngine;
using UnityEngine.SceneManagement;

public class Exit_Application : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown () {
		// Logs the message after asking the application to quit.
		Application.Quit ();
		Debug.Log ("SAliendo de la aplicacion");
	}
}
