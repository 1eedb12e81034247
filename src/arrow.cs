using UnityEngine;

public class arrow : MonoBehaviour {

	
	public Transform parkSpot;

	// Use this for initialization
	void Start () {
		// Uses the first object tagged "parkspot". If no object has that tag, the lookup fails.
		parkSpot = GameObject.FindGameObjectWithTag ("parkspot").transform;



	}

	// Update is called once per frame
	void Update () {
		transform.LookAt (parkSpot);
	}
}
