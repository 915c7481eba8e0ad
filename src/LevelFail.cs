/*
 * Scales legacy GUITexture elements under this object to the screen width once at start. On each
 * left click it checks whether the click landed on the object named Retry_Btn, and if so reloads
 * the CityGame scene.
 */
using System;
using UnityEngine;


public class LevelFail : MonoBehaviour 
{

	public GameObject lvlfail;	
	GUITexture[] lvlfailtextures;
	GUITexture[] allscreens;
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;

	// Use this for initialization
	void Start () 
	{	
		lvlfailtextures = lvlfail.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();

		resolutionIndependent();

		print("fffsdsd");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}
	
	void clickcontrol(Vector2 position)
	{
		if(GameObject.Find("Retry_Btn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			Application.LoadLevel("CityGame");
		}
	}
	
	void resolutionIndependent()
	{
		foreach(GUITexture button in allscreens)
		{
			if(button.gameObject.tag != "bg")
			{
				buttoncalculations(button.pixelInset.width,button.pixelInset.height, 1280.0f, 480.0f);
				// The helper chain reduces to width × Screen.width/1280 and height ×
				// Screen.width/1280, centred on the anchor, and the 480 cancels out. Example: a
				// 200×100 inset on a 1920-wide screen becomes 300×150 at (-150, -75). It starts
				// from the current inset, so a second run would scale again.
				button.pixelInset  = new Rect(-(Screen.width/(ydashval))/2, -(Screen.width/zval)/2,Screen.width/ydashval, Screen.width/zval);

			}
			else
			{
				// Elements tagged bg are stretched to cover the whole screen.
				button.pixelInset  = new Rect(-Screen.width/2, -Screen.height/2,Screen.width, Screen.height);
			}

			


		}
		
	}
	
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth/buttonheight;

	}

	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth *minscreen/pageres;

	}
	
	void ydashfun(float minscreen, float xdashval)
	{

		ydashval = minscreen/xdashval;
	}
	void zfun()
	{
		zval = xval*ydashval;
	}
	
	void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen,xdashval);
		zfun();

	}
}
