using UnityEngine;

/// <summary>
/// Accelerate Throttle Button Handler...
/// </summary>
public class RCCNGUIController : MonoBehaviour {

	public float input = 0f;
	bool pressing = false;
	public float sensitivity = 3f;	// This parameter controls how fast the button will be responsed. Increase it to respond faster.

	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// NGUI calls this with true on press and false on release.
	/// </summary>
	void OnPress(bool isPressed){
		if (isPressed) {
			pressing = true;
		} else {
			pressing = false;
		}
	}

	// Update is called once per frame
	void Update () {
		if (pressing) {
			// The value ramps linearly. At sensitivity 3 it goes from 0 to 1 in about 0.33 s and
			// falls back just as fast.
			input += Time.deltaTime * sensitivity;
		} else {
			input -= Time.deltaTime * sensitivity;
		}

		if (input < 0.0f)	// Allowing only values between 0 and 1
			input = 0.0f;

		if (input > 1.0f)	// Allowing only values between 0 and 1
			input = 1.0f;
	}

}
