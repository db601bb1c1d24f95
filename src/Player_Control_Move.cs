/*
 * On-screen joystick. Pointer down and drag turn the touch position inside the background image
 * into a stick vector clamped to length 1, and move the knob image to match. Pointer up zeroes
 * both. Each frame, Update finds the "Player" object and sets its Rigidbody velocity from the
 * stick. When a stick component is zero, the keyboard axis is used for it instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Player_Control_Move : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler {

	private Image bcg;
	private Image joystick;

	private Vector3 inputVector;

	public float speed;

	// Use this for initialization
	void Start () {
		bcg = GetComponent<Image> ();
		joystick = transform.GetChild (0).GetComponent<Image> ();
	}

	// Update is called once per frame
	void Update () {
		// The ship is spawned at run time; the pad's y lies in the game's z.
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null) {
			player.GetComponent<Rigidbody> ().velocity = new Vector3 (Horizontal (), 0, Vertical ()) * speed;
		}
	}
	
	public virtual void OnPointerDown(PointerEventData ped) {
		OnDrag (ped);
	}

	public virtual void OnPointerUp(PointerEventData ped) {
		inputVector = Vector3.zero;
		joystick.rectTransform.anchoredPosition = Vector3.zero;
		Debug.Log ("LO HAZ SOLTADO "+inputVector);
	}

	public virtual void OnDrag(PointerEventData ped) {
		Vector2 pos;

		if (RectTransformUtility.ScreenPointToLocalPointInRectangle (bcg.rectTransform, ped.position, ped.pressEventCamera, out pos)) {

			pos.x = (pos.x / bcg.rectTransform.sizeDelta.x);
			pos.y = (pos.y / bcg.rectTransform.sizeDelta.y);

			// The +1 and −1 offsets centre the stick when the pad's local x runs from −1 to 0 and
			// y from 0 to 1 after division by size. For example, a touch at (−50, 50) on a 100×100
			// pad gives (0, 0, 0). Only the vector's x and z are used.
			inputVector = new Vector3 (pos.x * 2 + 1, 0, pos.y * 2 - 1);
			inputVector = (inputVector.magnitude > 1.0f) ? inputVector.normalized : inputVector;

			Debug.Log (inputVector);
			// The knob moves by the stick value times a third of the pad size. A full push on a
			// 90-unit pad moves it 30 units.
			joystick.rectTransform.anchoredPosition = new Vector3 (inputVector.x * (bcg.rectTransform.sizeDelta.x / 3), inputVector.z * (bcg.rectTransform.sizeDelta.y / 3));
		}
	}

	public float Horizontal () {
		if (inputVector.x != 0) {
			return inputVector.x;
		} else
			return Input.GetAxis ("Horizontal");
	}

	public float Vertical() {
		if (inputVector.z != 0) {
			return inputVector.z;
		} else
			return Input.GetAxis ("Vertical");
	}


}
