using UnityEngine;

public class ChildFixedCam : MonoBehaviour {


	/// <summary>
	/// Hidden from the Inspector, so another script must assign it before Update runs.
	/// </summary>
	[HideInInspector]
	public Transform player;
	// Use this for initialization
	void Start () {
	
	}
	void Update () {
	
		transform.LookAt (player);

	}
}
