/*
 * Runs one parking level: a trigger on the parking spot watches the car, a frame counter confirms
 * it has stayed in place, and a once-per-second countdown fails the level when time runs out.
 * Start picks tutorial or normal setup and starts the countdown, and Update drives the parking,
 * success and crash-failure flow. greenparks, doneparkset, lvlfailpage, Timelvlfail, Helpout and
 * fortimedown are scheduled through Invoke by name, so renaming them breaks those calls. Success
 * and failure both end by showing lvlcomplete and resetting the camera through RCCCamManager.
 */
using UnityEngine;

public class Parking : MonoBehaviour 
{
	int dotangle;
	public int parkcount;
	public float Countdowntime;
	public float ReverseParking;

	/// <summary>
	/// Set to the live instance in Start; the static parked flag is reset there too, so each new
	/// level starts unparked.
	/// </summary>
	public static Parking mee;
	public static bool parked;
	
	public GameObject	parkpoint,waitdotbg,waitdots,waittext,donedots,donebg,donemark,lvlcomplete,Help1,Help2,Help3,Help4,Help5,Help6,Help7,Help8,Help9;

	public bool fronthit,backhit,nextlvl,crashretrylvl,timeretrylvl;

	public Canvas waitcanvas;
	public Canvas parkdonecanvas;
	public Canvas ParkingHelp,Helpblackbg;
	
	public Light ingamelight;

	
	void Start () 
	{
		mee=this;

		dotangle=0;
		parkcount=0;
		fronthit=false;
		backhit=false;
		parked=false;


		parkpoint=GameObject.Find("Parkplace");

		lvlcomplete.SetActive(false);
		
		ingamelight.intensity=0.9f;

		waitcanvas.enabled=false;
		parkdonecanvas.enabled=false;

		// A stored "false" shows the help overlay for 10 seconds and starts a 45-second countdown
		// after 5 seconds; greenparks, lvlfailpage and Timelvlfail each store "true".
		if(PlayerPrefs.GetString(GameEnum.tutorialmode)=="false")
		{
			ParkingHelp.enabled=true;
			Helpblackbg.enabled=true;
			Countdowntime=45.0f;
			Invoke("Helpout",10.0f);
			
			Invoke("TimeDecrease",5.0f);

		}
		else
		{

			ParkingHelp.enabled=false;
			Helpblackbg.enabled=false;
			RCCCarControllerV2.mee.steeringWheelControl=false;

			// While the stage popup is showing, steering stays off and no countdown is started
			// here.
			if(Menu.mee.Stagepopup==false)
			{
			HelpIn();
			RCCCarControllerV2.mee.steeringWheelControl=true;
			Invoke("TimeDecrease",0.8f);
			}


		}
	}

	void Update () 
	{
		// Spins both dot indicators one degree per frame, so their speed follows the frame rate.
		dotangle++;

		waitdots.transform.rotation=Quaternion.Euler(0,0,-dotangle);
		donedots.transform.rotation=Quaternion.Euler(0,0,-dotangle);


		// Counts frames while both hits hold; the parked and retry flags stop the counting once
		// the level has ended either way.
		if((fronthit==true)&&(backhit==true)&&(parked==false)&&(crashretrylvl==false)&&(timeretrylvl==false))
		{

			parkpoint.GetComponent<Renderer>().material.mainTexture =Resources.Load ("bluepark", typeof(Texture2D)) as Texture;

			parkcount++;


			ingamelight.intensity=0.6f;

			waitcanvas.enabled=true;

		}


		// Fires on the 51st counted frame, so the wait is measured in frames, not seconds; a
		// frontwrong hit resets the count.
		if(parkcount>50)
		{
			parkcount=0;
			
			
			
			parked=true;
			
			
		
			RCCCarControllerV2.mee.engineRunning=false;

			parkdonecanvas.enabled=true;
			nextlvl=true;
	
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Popupaudio, 0.7f);

			iTween.ScaleFrom(donebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(donedots.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(donemark.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .3f , "easytype", iTween.EaseType.easeOutExpo));

			iTween.ScaleTo(waitdotbg.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .01f, "easytype", iTween.EaseType.easeInExpo));
			iTween.ScaleTo(waitdots.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .01f, "easytype", iTween.EaseType.easeInExpo));
			iTween.ScaleTo(waittext.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .01f, "easytype", iTween.EaseType.easeInExpo));

			ingamelight.intensity=0.2f;	

			Invoke("greenparks",0.1f);
			Invoke("doneparkset",2.0f);

		}

		// The static flag is cleared after handling, so the failure page is scheduled once per
		// crash.
		if(crash.LevelFail==true)
		{
			RCCCarControllerV2.mee.engineRunning=false;
			RCCCarControllerV2.mee.steeringWheelControl=false;
			Invoke("lvlfailpage",1);
			crashretrylvl=true;
			crash.LevelFail=false;

		}

		
	}




	/// <summary>
	/// Ticks only while no outcome is set and no parking wait is in progress, so holding the car in
	/// the spot pauses the timer.
	/// </summary>
	void TimeDecrease()
	{
		if((nextlvl==false)&&(crashretrylvl==false)&&(timeretrylvl==false)&&(parkcount==0))
		{
		if(Countdowntime>0)
		{
			Countdowntime-=1;
			RCCUIDashboardDisplay.mee.TimeLabel.text = Countdowntime.ToString();
		}
		else
			{
			timeretrylvl=true;

			Timelvlfail();

			}
		

		// Checked after the decrement, so the hint sound and Help9 appear on the tick from 11 to
		// 10.
		if(Countdowntime==10.0f)
		{
			print("Over");
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Hintaudio, 0.7f);
			iTween.ScaleTo(Help9.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}
		

		
		// Rescheduled through fortimedown whatever the check above decides, so the one-second loop
		// keeps running after the level ends.
		Invoke("fortimedown", 1.0f);

	}
	void fortimedown()
	{
		TimeDecrease();
	}


	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name =="front")
		{
			fronthit=true;
		}
		// Entering the wrong way turns the spot yellow, clears the front hit and cancels any wait
		// in progress.
		if (col.gameObject.name =="frontwrong")
		{

			parkpoint.GetComponent<Renderer>().material.mainTexture =Resources.Load ("yellowpark", typeof(Texture2D)) as Texture;

			fronthit=false;
			parkcount=0;
			ingamelight.intensity=0.9f;

			waitcanvas.enabled=false;
		}
	}


	void doneparkset()
	{
		
		iTween.ScaleTo(donebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo(donedots.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo(donemark.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));

		
		lvlcomplete.SetActive(true);
	}

	void greenparks()
	{
		
		iTween.ScaleTo(Help9.gameObject, iTween.Hash("x", 0.0f, "y", 0.0f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));

	if(PlayerPrefs.GetString(GameEnum.tutorialmode)=="false")
	{
		PlayerPrefs.SetString(GameEnum.tutorialmode,"true");
	}


		RCCCarControllerV2.mee.steeringWheelControl=false;

		RCCCarChange.GameStart=false;		

		
		RCCCameraOrbit.camdist=-10;
		RCCCamManager.mee.cameraChangeCount=0;
		RCCCamManager.mee.ChangeCamera();
		parkcount=0;
		parkpoint.GetComponent<Renderer>().material.mainTexture =Resources.Load ("greenpark", typeof(Texture2D)) as Texture;
		// The level number is left unchanged for level 1 when the menu scene was not passed
		// through.
		if(PlayerPrefs.GetInt(GameEnum.levelnumber)==1&&startapp.frommenuscene==false)
		{

		}
		else
		{

		if(Menu.mee.currentlevel<16)
		{
		// Saving only when the current level equals the stored one unlocks the next level: current
		// 3 with stored 3 gives 4 saved, while current 2 with stored 5 moves to 3 and keeps 5
		// stored.
		if(Menu.mee.currentlevel==PlayerPrefs.GetInt(GameEnum.levelnumber))
		{				
				Menu.mee.currentlevel++;
					PlayerPrefs.SetInt(GameEnum.levelnumber,Menu.mee.currentlevel);
		}
		else
			{
		if(Menu.mee.currentlevel<16)
		{
			Menu.mee.currentlevel=Menu.mee.currentlevel+1;
		}
		}
		}

		}
	}

	void lvlfailpage()
	{
		if(PlayerPrefs.GetString(GameEnum.tutorialmode)=="false")
		{
			PlayerPrefs.SetString(GameEnum.tutorialmode,"true");
		}
	
	// Zeroes the remaining time for the fail screen; the crash flag already stops further ticks.
	Countdowntime=0;
		
		lvlcomplete.SetActive(true);

		RCCCarChange.GameStart=false;
		
		RCCCameraOrbit.camdist=-12;
		RCCCamManager.mee.cameraChangeCount=0;
		RCCCamManager.mee.ChangeCamera();
	}


	/// <summary>
	/// Time-out ending; it stops the car here because only the crash path stops it in Update.
	/// </summary>
	void Timelvlfail()
	{

		
		iTween.ScaleTo(Help9.gameObject, iTween.Hash("x", 0.0f, "y", 0.0f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));

		if(PlayerPrefs.GetString(GameEnum.tutorialmode)=="false")
		{
			PlayerPrefs.SetString(GameEnum.tutorialmode,"true");
		}
		
		RCCCarControllerV2.mee.engineRunning=false;
		RCCCarControllerV2.mee.steeringWheelControl=false;
		lvlcomplete.SetActive(true);

		RCCCarChange.GameStart=false;
		
		RCCCameraOrbit.camdist=-12;
		RCCCamManager.mee.cameraChangeCount=0;
		RCCCamManager.mee.ChangeCamera();
	}


	void Helpout()
	{
		ParkingHelp.enabled=false;
		Helpblackbg.enabled=false;

		iTween.ScaleTo(Help6.gameObject, iTween.Hash("x", 0.0f, "y", 0.0f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));

		iTween.ScaleTo(Help7.gameObject, iTween.Hash("x", 0.0f, "y", 0.0f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeInExpo));


	
	}

	/// <summary>
	/// Shows Help6 on levels 4, 5 and 15 and Help7 on levels 1–3 and 6–14, each hidden by Helpout
	/// after three seconds, then sets the time limit for the level.
	/// </summary>
	void HelpIn()	
	{

		if(Menu.mee.currentlevel==4||Menu.mee.currentlevel==5||Menu.mee.currentlevel==15)
		{
	iTween.ScaleTo(Help6.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeOutExpo));
			Invoke("Helpout",3.0f);
		}
		if(Menu.mee.currentlevel==1||Menu.mee.currentlevel==2||Menu.mee.currentlevel==3||
			Menu.mee.currentlevel==6||Menu.mee.currentlevel==7||Menu.mee.currentlevel==8||
			Menu.mee.currentlevel==9||Menu.mee.currentlevel==11||Menu.mee.currentlevel==10||
			Menu.mee.currentlevel==12||Menu.mee.currentlevel==13||Menu.mee.currentlevel==14)
		{
			
			iTween.ScaleTo(Help7.gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "time", .5f, "delay", .1f, "easytype", iTween.EaseType.easeOutExpo));
			Invoke("Helpout",3.0f);
		}

		
		// Levels below 6 get 45, 6–7 get 60, 8–10 get 90 and 11–15 get 150; any higher level keeps
		// the existing Countdowntime.
		if(Menu.mee.currentlevel<6)
		{
			Countdowntime=45.0f;
		}
		if(Menu.mee.currentlevel>5&&Menu.mee.currentlevel<8)
		{
			Countdowntime=60.0f;
		}
		if(Menu.mee.currentlevel>7&&Menu.mee.currentlevel<11)
		{
			Countdowntime=90.0f;
		}

		if(Menu.mee.currentlevel>10&&Menu.mee.currentlevel<16)
		{
			Countdowntime=150.0f;
		}
		
	}



}
