/*
 * Holds public RPM, KMH and Gear values; nothing here updates them.
 */
using UnityEngine;

public class NGUIDashboardInputs : MonoBehaviour {

	public float RPM,KMH,Gear;

}
