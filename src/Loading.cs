/*
 * Shows a spinning wait indicator and switches to a done panel after one second. Half a second
 * later it asynchronously loads the scene named in startapp.LoadLevel, so callers must set that
 * before loading this scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour 
{

	private int dotangle;
	public GameObject waitdotbg;
	public GameObject waitdots;
	public GameObject waittext;

	public GameObject donedots;
	public GameObject donebg;
	public GameObject donemark;

	public Canvas waitcanvas;
	public Canvas parkdonecanvas;
	// Use this for initialization
	void Start () 
	{
		parkdonecanvas.enabled = false;
		Invoke("Done", 1f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns one degree per frame, so speed follows the frame rate: 60 fps gives 60 degrees a
		// second.
		dotangle ++;
		waitdots.transform.rotation = Quaternion.Euler(0,0,(-dotangle));
		donedots.transform.rotation = Quaternion.Euler(0,0,(-dotangle));
	}

	void Done()
	{
		parkdonecanvas.enabled = true;
		waitcanvas.enabled = false;

		iTween.ScaleFrom(donebg.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(donedots.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(donemark.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));

		iTween.ScaleTo(waitdotbg.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.01f, "easytype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo(waitdots.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.01f, "easytype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo(waittext.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.01f, "easytype", iTween.EaseType.easeInExpo));

		Invoke("load", 0.5f);

	}

	void load()
	{
		Application.LoadLevelAsync(startapp.LoadLevel);
	}

}
