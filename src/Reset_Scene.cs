using UnityEngine;
public class Reset_Scene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyUp fires once on release, so holding R reloads only once.
		if(Input.GetKeyUp(KeyCode.R))
		{
			// Reloads the scene that is currently open, by its index.
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
