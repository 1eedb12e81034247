/*
 * Main menu button handlers: StartGame and goGame both open level select, goBack opens main,
 * RateGame opens a store page, QuitGame quits.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public void StartGame () {
		Application.LoadLevel ("levelselect");
	}

	public void RateGame() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.belrelia.sahinparketme");
	}
	
	public void QuitGame() {
		Application.Quit ();
	}
	public void goGame() {
		Application.LoadLevel ("levelselect");
	}
	
	public void goBack() {
		Application.LoadLevel ("main");
	}
}
