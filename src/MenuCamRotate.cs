/*
 * Orbits this object around target about the world up axis. While the left button is held, each
 * frame it turns by the horizontal mouse change. After release it keeps turning every frame by
 * f_difX times f_direction (±0.2).
 */
using UnityEngine;

public class Menucamrotate : MonoBehaviour {
	public Transform target;
	
	//Orbit
	 float f_lastX = 0;
	 float f_difX = 0.5f;
	 float f_steps = 0;
	float f_direction = 0.2f;
	
	
	void Start () {
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			f_difX = 0.0f;
		}
		else if (Input.GetMouseButton(0))  {
			f_difX = Mathf.Abs(f_lastX - Input.GetAxis("Mouse X"));
			
			 if (f_lastX < Input.GetAxis("Mouse X")) {
				f_direction = 0.2f;
				transform.RotateAround(target.transform.position, Vector3.up, f_difX);
			}
			
			if (f_lastX > Input.GetAxis("Mouse X")) {
				f_direction = -0.2f;
				transform.RotateAround(target.transform.position, Vector3.up, -f_difX);
			}
			
			// Stored negated, so the next frame compares against the opposite sign of this axis
			// value.
			f_lastX = -Input.GetAxis("Mouse X");
		}
		else {
			if (f_difX > 0.5f) {
				f_difX -= 0.05f;
			}
			if (f_difX < 0.5f) {
				f_difX += 0.05f;
			}
			transform.RotateAround(target.transform.position, Vector3.up, f_difX * f_direction);
		}
	}
}
