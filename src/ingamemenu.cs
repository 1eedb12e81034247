/*
 * Button handlers: reload this scene, open main or level select by name, or load the next
 * build-order scene.
 */
using UnityEngine;

public class ingamemenu : MonoBehaviour {

	public void ReplayGame() {
		Application.LoadLevel (Application.loadedLevel);


	}
	
	public void mainMenu() {
		Application.LoadLevel ("main");
	}

	public void SelectLevel() {
		Application.LoadLevel ("levelselect");
	}

	public void NextLevel() {
		Application.LoadLevel (Application.loadedLevel+1);
	}
}
