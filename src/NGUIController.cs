/*
 * 
 * This class takes care of the analog-like steering wheel input
 * for the NGUI GUI elements. It tracks the OnPress input and
 * calculates how far the wheel should rotate.
 * 
 */
using UnityEngine;
public class NGUIController : MonoBehaviour {

	public float sensitivity=3;
	public float input; 
	private bool pressing;

	void Start(){
	
	}

	void OnPress(bool isPressed){

		if(isPressed){

			pressing = true;

		}else{

			pressing = false;
		}
	
	}

	// Update is called once per frame
	void Update () {

		if(pressing){

			// At sensitivity 3, going from 0 to 1 takes about a third of a second of holding.
			input += Time.deltaTime * sensitivity;

		}else{

			input -=Time.deltaTime * sensitivity;
		}

		// Held within 0..1, so holding longer never overshoots.
		if(input<0){

			input= 0;
		}

		if(input>1){

			input = 1;
		}

	}
}
