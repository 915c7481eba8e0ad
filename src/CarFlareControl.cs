/*
 * Fades a car's front and rear lens flares up or down, depending on which side of x = 1.7 the
 * menu's main camera is on.
 */
using UnityEngine;

public class CarFlareControl : MonoBehaviour
{
	public GameObject FrontLight1;
	public GameObject FrontLight2;
	public GameObject BackLight1;
	public GameObject BackLight2;
	LensFlare flare1;
	LensFlare flare2;
	LensFlare flare3;
	LensFlare flare4;
	float flarefadespeed;
	void Start ()
	{
		flarefadespeed = 0.05f;
		flare1 = FrontLight1.GetComponent<LensFlare> ();
		flare2 = FrontLight2.GetComponent<LensFlare> ();
		flare3 = BackLight1.GetComponent<LensFlare> ();
		flare4 = BackLight2.GetComponent<LensFlare> ();
	}

	void Update ()
	{
		// With the camera right of 1.7, the front flares dim toward 0 and the rear flares rise
		// toward 0.5, by 0.05 per frame. Only flare1 and flare3 are tested, and their partners
		// follow. At exactly 1.7 nothing changes.
		if (Menu.mee.MainCamera.transform.position.x > 1.7f) {
			if (flare1.brightness > 0) {
				flare1.brightness -= flarefadespeed;
				flare2.brightness -= flarefadespeed;
			}
			if (flare3.brightness < 0.5f) {
				flare3.brightness += flarefadespeed;
				flare4.brightness += flarefadespeed;
			}
		}
		if (Menu.mee.MainCamera.transform.position.x < 1.7f) {
			if (flare1.brightness < 0.4f) {
				flare1.brightness += flarefadespeed;
				flare2.brightness += flarefadespeed;
			}
			if (flare3.brightness > 0) {
				flare3.brightness -= flarefadespeed;
				flare4.brightness -= flarefadespeed;
			}
		}
	}
}
