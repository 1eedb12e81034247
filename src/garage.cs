/*
 * Holds one assignable material field, and the class has no behaviour.
 */
using UnityEngine;

public class garage : MonoBehaviour {
	public Material body;
}
