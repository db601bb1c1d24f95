/*
 * Ship selection screen. Awake stores the inspector value of jugador as the selection and reads
 * which ships are unlocked; ship 1 always counts as unlocked. Start loads one prefab per slot from
 * Resources, using Player_0 for locked slots, places them under CharacterList, and shows only the
 * one at index. Next and Previous cycle the shown ship, wrap at the ends, and store the choice
 * under "jugador", which Player_Spawner reads. goLevel loads "Level" only when the chosen ship is
 * unlocked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class Player_Selection : MonoBehaviour {

	public GameObject[] characters = new GameObject[4];
	public List<GameObject> characterList;
	public int index;
	public int jugador;
	string jugadorKey = "jugador";

	public int jugador1;
	public int jugador2;
	public int jugador3;
	public int jugador4;


	public AudioSource buttonAudio;
	public AudioClip play;
	public AudioClip noPlay;

	void Awake () {
		// Saving here means the level uses the inspector value if neither Next nor Previous is
		// pressed.
		PlayerPrefs.SetInt (jugadorKey, jugador);
		PlayerPrefs.Save ();

		jugador1 = 1;
		jugador2 = PlayerPrefs.GetInt ("nave2");
		jugador3 = PlayerPrefs.GetInt ("nave3");
		jugador4 = PlayerPrefs.GetInt ("nave4");
	}

	// Use this for initialization
	void Start () {
		Advertisement.Show ();

		if (jugador1 == 1) {
			characters [0] = Resources.Load ("Players/Player_1")as GameObject;
		} else
			characters[0] = Resources.Load ("Players/Player_0")as GameObject;
		if (jugador2 == 1) {
			characters [1] = Resources.Load ("Players/Player_2")as GameObject;
		} else
			characters[1] = Resources.Load ("Players/Player_0")as GameObject;
		if (jugador3 == 1) {
			characters [2] = Resources.Load ("Players/Player_3")as GameObject;
		} else
			characters[2] = Resources.Load ("Players/Player_0")as GameObject;
		if (jugador4 == 1) {
			characters [3] = Resources.Load ("Players/Player_4")as GameObject;
		} else
			characters[3] = Resources.Load ("Players/Player_0")as GameObject;


		// Four instances are appended to characterList. index, jugador and the unlock flags all
		// refer to positions in that list.
		foreach (GameObject character in characters) {
			// Lo instanciamos en la escena y le asignamos nombre
			GameObject characterInstantiate = Instantiate (character);
			characterInstantiate.name = character.name;
			// Lo ponemos hijo de un panel en el canvas
			characterInstantiate.transform.SetParent (GameObject.Find ("CharacterList").transform);
			// Añadimos la instancia a la lista de personajes
			characterList.Add (characterInstantiate);
			// Necesitamos desactivar los personajes al principio
			characterInstantiate.SetActive (false);


			// Activamos el personaje que se encuentra en la posición seleccionada
			characterList [index].SetActive (true);
		}

	}

	public void Next () {

		// Desactivamos el personaje actual
		characterList [index].SetActive (false);

		// index and jugador move together. Resetting both when either reaches the last slot makes
		// them equal again. With four ships, 3 wraps to 0.
		if (index == characterList.Count - 1 || jugador == characterList.Count - 1) {
			index = 0;
			jugador = 0;
		} else {
			index += 1;
			jugador += 1;
		}
		PlayerPrefs.SetInt (jugadorKey, jugador);
		PlayerPrefs.Save ();
		// Activamos el siguiente personaje
		characterList [index].SetActive (true);
	}

	public void Previous () {

		// Desactivamos el personaje actual
		characterList [index].SetActive (false);

		// Stepping back from 0 wraps to Count − 1, which is 3 with four ships.
		if (index == 0 || jugador == 0) {
			index = characterList.Count - 1;
			jugador = characterList.Count - 1;
		} else {
			index -= 1;
			jugador -= 1;
		}
		PlayerPrefs.SetInt (jugadorKey, jugador);
		PlayerPrefs.Save ();
		// Activamos el personaje anterior
		characterList [index].SetActive (true);
	}

	public void goLevel () {

		// jugador chooses which unlock flag is checked, with 0 to 3 mapping to jugador1 to
		// jugador4. A locked ship plays the refusal clip, and any other value does nothing.
		if (jugador == 0) {
			if (jugador1 == 0) {
				buttonAudio.clip = noPlay;
				this.GetComponent<AudioSource>().Play ();
			} else {
				buttonAudio.clip = play;
				this.GetComponent<AudioSource>().Play ();
				SceneManager.LoadScene ("Level");
			}
		}
		if (jugador == 1) {
			if (jugador2 == 0) {
				buttonAudio.clip = noPlay;
				this.GetComponent<AudioSource>().Play ();
			} else {
				buttonAudio.clip = play;
				this.GetComponent<AudioSource>().Play ();
				SceneManager.LoadScene ("Level");
			}
		}
		if (jugador == 2) {
			if (jugador3 == 0) {
				buttonAudio.clip = noPlay;
				this.GetComponent<AudioSource>().Play ();
			} else {
				buttonAudio.clip = play;
				this.GetComponent<AudioSource>().Play ();
				SceneManager.LoadScene ("Level");
			}
		}
		if (jugador == 3) {
			if (jugador4 == 0) {
				buttonAudio.clip = noPlay;
				this.GetComponent<AudioSource>().Play ();
			} else {
				buttonAudio.clip = play;
				this.GetComponent<AudioSource>().Play ();
				SceneManager.LoadScene ("Level");
			}
		}

	}

	// Update is called once per frame
	void Update () {

	}
}
