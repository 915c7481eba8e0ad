/*
 * Holds one editable speed value for a zone, defaulting to 50.
 */
using UnityEngine;

public class RCCAIBrakeZone : MonoBehaviour {

	public float targetSpeed = 50f;

}
