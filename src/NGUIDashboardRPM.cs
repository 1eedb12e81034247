/*
 * Start and Update are empty; the component does nothing at runtime.
 */
using UnityEngine;


public class NGUIDashboardRPM : MonoBehaviour {

    void Start () {
    }

	void Update () {
	}
}
