/*
 * Casts a ray forward each frame. While it hits something, a get-in prompt shows, and pressing E
 * sends Act, carrying this object, to the hit object's root.
 */
using UnityEngine;

public class RCCEnterExitPlayer : MonoBehaviour {
	
	private bool showGui = false;
	public float maxRayDistance = 2f;
	void Update()
	{
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		RaycastHit hit;
		if (Physics.Raycast(transform.position, forward, out hit, maxRayDistance))
				{
			showGui = true;
			if (Input.GetKeyDown(KeyCode.E))
			{
				// With DontRequireReceiver, roots that have no Act method ignore the message
				// without an error.
				hit.transform.root.SendMessage("Act",gameObject, SendMessageOptions.DontRequireReceiver);
			}
		}
		else{
			showGui = false;
		}
	}
		void OnGUI()
		{
		if (showGui)
			{
			GUI.Label(new Rect(Screen.width - Screen.width/1.7f, Screen.height - Screen.height/1.4f, 800, 100), "Press ''E'' key to Get In");
			}
		}
	}	
