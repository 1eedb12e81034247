/*
 * Spins the object around local Y at 15 degrees per second.
 */
using UnityEngine;

public class rotate : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		float speed = 15.0f;
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
