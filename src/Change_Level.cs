using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Change_Level : MonoBehaviour {

	public string level;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		StartCoroutine (change ());
	}

	/// <summary>
	/// The short wait lets the click sound start before the scene unloads.
	/// </summary>
	IEnumerator change() {
		this.GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (0.5f);

		SceneManager.LoadScene (level);
	}
}
