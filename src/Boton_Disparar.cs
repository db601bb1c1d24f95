/*
 * Sets a shoot flag while a UI pointer is held on this element. On each frame it is held, fires
 * one shooter chosen by the coin count in score.moneda.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Boton_Disparar : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public Shooter shoot1;
	public Shooter shoot2;
	public Shooter shoot3;
	public Score score;

	public bool isShootPressed = false;

	// Use this for initialization
	void Start () {
		
	}

	public virtual void OnPointerDown(PointerEventData ped) {
		isShootPressed = true;
	}

	public virtual void OnPointerUp (PointerEventData ped) {
		isShootPressed = false;
	}

	// Update is called once per frame
	public void Update () {
		if (isShootPressed) {

			// 0 or less uses shoot1, exactly 1 uses shoot2, and 2 or more uses shoot3, so only one
			// fires per frame.
			if (score.moneda <= 0) {
				shoot1.Laser ();
			} 
			if (score.moneda == 1) {
				shoot2.Laser ();
			} 
			if (score.moneda >= 2) {
				shoot3.Laser ();
			}
		}
	}
}
