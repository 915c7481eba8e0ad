/*
 * Sets the sprites of the end-of-level panel and its settings toggles. Start picks the title and
 * next-button art from the Parking.mee result flags, and picks the share picture from the current
 * level. The public toggle methods write sound and quality choices to PlayerPrefs and apply them
 * to the audio listener and quality settings. They also swap green and gray sprites so the active
 * option stands out, and StartCheck rebuilds that state from the stored values.
 */
using UnityEngine;
using UnityEngine.UI;


public class ImageSpriteChangelvlcomplete : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so other scripts can reach this instance even before its Start runs.
	/// </summary>
	public static ImageSpriteChangelvlcomplete myScript;
	
	public Image LVLMainTitle;
	public Image NextBtn;
	public Image SoundOnImage;
	public Image SoundOffImage;
	public Image qualityHigh;
	public Image qualityMid;
	public Image qualityLow;
	public Image Shareyourpic;

	public Sprite WellDone;
	public Sprite Timeisup;
	public Sprite YouCrashed;
	public Sprite NextLVL;
	public Sprite Tryagain;
	public Sprite soundSpriteongreen;
	public Sprite soundSpriteongray;
	public Sprite soundSpriteoffgreen;
	public Sprite soundSpriteoffgray;
	public Sprite qualityHighgreen;
	public Sprite qualityHighgray;
	public Sprite qualityMidgreen;
	public Sprite qualityMidgray;
	public Sprite qualityLowgreen;
	public Sprite qualityLowgray;
	public Sprite Yourpic1;
	public Sprite Yourpic2;
	public Sprite Yourpic3;
	public Sprite Yourpic4;
	public Sprite Yourpic5;
	public Sprite Yourpic6;
	public Sprite Yourpic7;
	public Sprite Yourpic8;
	public Sprite Yourpic9;
	public Sprite Yourpic10;

	/// <summary>
	/// Shared by all instances; only soundoff and soundon write it, while StartCheck sets the
	/// volume without touching it.
	/// </summary>
	public static bool sound;


	void Awake() {
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{

		ShareBestPic();

		// The flags are checked in this order, so nextlvl wins over crashretrylvl, and the time-up
		// art shows whenever neither is set.
		if(Parking.mee.nextlvl)
		{
			LVLComplete();
		}
		else if(Parking.mee.crashretrylvl)
		{
			Crashfail();
		}
		else
		{
			Timefail();
		}
	}

	// Update is called once per frame
	void Update () 
	{

	}

	public void soundoff()
	{
		// Acts only when the stored flag is exactly "true", so pressing it while sound is already
		// off changes nothing.
		if(PlayerPrefs.GetString(GameEnum.Soundon)=="true")
		{
			sound = false;
			AudioListener.volume=0;
			PlayerPrefs.SetString(GameEnum.Soundon,"false");
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongray;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgreen;
		}
	}

	public void soundon()
	{
		// Mirror of soundoff: only a stored "false" is switched, writing "true" and setting volume
		// 1.
		if(PlayerPrefs.GetString(GameEnum.Soundon)=="false")
		{
			sound = true;
			AudioListener.volume=1;
			PlayerPrefs.SetString(GameEnum.Soundon,"true");
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongreen;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgray;
		}
	}

	public void LVLComplete()
	{
		LVLMainTitle.GetComponent<Image>().sprite = WellDone;
		NextBtn.GetComponent<Image>().sprite = NextLVL;
	}

	public void Crashfail()
	{
		LVLMainTitle.GetComponent<Image>().sprite = YouCrashed;
		NextBtn.GetComponent<Image>().sprite = Tryagain;
	}

	public void Timefail()
	{
		LVLMainTitle.GetComponent<Image>().sprite = Timeisup;
		NextBtn.GetComponent<Image>().sprite = Tryagain;
	}

	/// <summary>
	/// Stored codes and Unity quality levels run in opposite directions: code 1 applies level 4,
	/// code 2 applies level 2 and code 3 applies level 1. StartCheck reads the code back.
	/// </summary>
	public void qualityhighs()
	{
		PlayerPrefs.SetInt(GameEnum.Quality, 1);
		QualitySettings.SetQualityLevel(4,true);
		qualityHigh.GetComponent<Image>().sprite = qualityHighgreen;
		qualityMid.GetComponent<Image>().sprite = qualityMidgray;
		qualityLow.GetComponent<Image>().sprite = qualityLowgray;
	}

	public void qualitymids()
	{
		PlayerPrefs.SetInt(GameEnum.Quality, 2);
		QualitySettings.SetQualityLevel(2,true);
		qualityHigh.GetComponent<Image>().sprite = qualityHighgray;
		qualityMid.GetComponent<Image>().sprite = qualityMidgreen;
		qualityLow.GetComponent<Image>().sprite = qualityLowgray;
	}

	public void qualitylows()
	{
		PlayerPrefs.SetInt(GameEnum.Quality, 3);
		QualitySettings.SetQualityLevel(1,true);
		qualityHigh.GetComponent<Image>().sprite = qualityHighgray;
		qualityMid.GetComponent<Image>().sprite = qualityMidgray;
		qualityLow.GetComponent<Image>().sprite = qualityLowgreen;
	}

	public void ShareBestPic()
	{
		// Outside the menu flow the first picture is always used. From the menu, levels 1 to 10
		// pick the matching picture, and any other level leaves the current sprite as it was.
		if(!startapp.frommenuscene)
		{
			Shareyourpic.GetComponent<Image>().sprite = Yourpic1;
		}

		if(startapp.frommenuscene)
		{
			if(Menu.mee.currentlevel == 1)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic1;
			}
			if(Menu.mee.currentlevel == 2)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic2;
			}
			if(Menu.mee.currentlevel == 3)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic3;
			}
			if(Menu.mee.currentlevel == 4)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic4;
			}
			if(Menu.mee.currentlevel == 5)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic5;
			}
			if(Menu.mee.currentlevel == 6)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic6;
			}
			if(Menu.mee.currentlevel == 7)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic7;
			}
			if(Menu.mee.currentlevel == 8)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic8;
			}
			if(Menu.mee.currentlevel == 9)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic9;
			}
			if(Menu.mee.currentlevel == 10)
			{
				Shareyourpic.GetComponent<Image>().sprite = Yourpic10;
			}
		}
	}
	
	public void StartCheck()
	{
		print(PlayerPrefs.GetInt(GameEnum.Quality) + "ffffff");

		// These are two separate checks rather than if/else, so a stored value other than "true"
		// or "false" leaves volume and sprites untouched.
		if(PlayerPrefs.GetString(GameEnum.Soundon)=="true")
		{
			AudioListener.volume=1;
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongreen;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgray;
		}
		if(PlayerPrefs.GetString(GameEnum.Soundon)=="false")
		{
			AudioListener.volume=0;
			SoundOnImage.GetComponent<Image>().sprite = soundSpriteongray;
			SoundOffImage.GetComponent<Image>().sprite = soundSpriteoffgreen;
		}

		// A missing quality key reads as 0 and falls through to the low setting like any value
		// other than 1 or 2. qualitylows then stores code 3.
		if (PlayerPrefs.GetInt(GameEnum.Quality) == 1)
		{
			qualityhighs();
		}
		else if(PlayerPrefs.GetInt(GameEnum.Quality) == 2)
		{
			qualitymids();
		}
		else
		{
			qualitylows();
		}
	}
}
