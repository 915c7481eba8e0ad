using UnityEngine;

/// <summary>
/// Has no behaviour of its own; it only marks an object.
/// </summary>
public class RCCCockpitCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
