using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the Image on this object from its alpha now to AlphaValue over Alphatime seconds of
/// scaled time, so a time scale of 0 freezes the fade.
/// </summary>
public class AlphaScript : MonoBehaviour {

	public float AlphaValue;
	public float Alphatime;

	Image image;
	float startalpha;
	float fadetime;
	bool fading;

	public void AlphFade()
	{
		image = GetComponent<Image>();
		startalpha = image.color.a;
		fadetime = 0;
		fading = true;
	}

	void Update()
	{
		if (fading)
		{
			fadetime += Time.deltaTime;
			float done = Alphatime > 0 ? Mathf.Clamp01(fadetime / Alphatime) : 1;
			Color color = image.color;
			color.a = startalpha + (AlphaValue - startalpha) * done;
			image.color = color;
			fading = done < 1;
		}
	}
}
