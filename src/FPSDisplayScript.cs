/*
 * Counts frames in windows of about one second of level time and draws the last window's count as
 * an on-screen label.
 */
using UnityEngine;

public class FPSDisplayScript : MonoBehaviour { 
	float timeA; 
	public int fps ; 
	public int lastFPS ; 
	public GUIStyle textStyle; 
	public FPSDisplayScript() { 
	} 
	void  Start () { 
		timeA = Time.timeSinceLevelLoad; 
	} 
	void  Update () { 
		if (Time.timeSinceLevelLoad - timeA <= 1) { 
			fps++; 
		} else { 
			// Adds one for the frame that closes the window, because this branch does not
			// increment fps.
			lastFPS = fps + 1; 
			timeA = Time.timeSinceLevelLoad; 
			fps = 0; 
		} 
	} 
	void  OnGUI () { 
		GUI.Label(new Rect(450, 5, 50, 50), string.Empty + lastFPS, textStyle); 
	} 
} 
