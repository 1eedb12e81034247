using UnityEngine;

public class gameexit : MonoBehaviour {
	void Start () {
		// Kept across scene loads, so Escape works in every scene.
		DontDestroyOnLoad (gameObject);
	}
	void Update () {
	
		// GetKey is true on every frame while the key is held, not just once.
		if (Input.GetKey (KeyCode.Escape)) {		
			Application.LoadLevel("main");
		
		}

	}
}
