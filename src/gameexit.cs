using UnityEngine;

public class gameexit : MonoBehaviour {
	void Start () {
		// Kept across scene loads, so Escape works in every scene; the copy met on a later visit goes.
		if (FindObjectsOfType<gameexit> ().Length > 1) {
			Destroy (gameObject);
			return;
		}
		DontDestroyOnLoad (gameObject);
	}
	void Update () {
	
		// GetKeyDown is true only on the frame the key goes down, so holding it loads once.
		if (Input.GetKeyDown (KeyCode.Escape)) {		
			Application.LoadLevel("main");
		
		}

	}
}
