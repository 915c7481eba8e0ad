/*
 * Runs the results screen after a level ends. Start animates the panel in with staggered iTween
 * scale-ins and picks the visible stars from crash.crashcount. It then fills the stat and coin
 * labels, adds this level's coins to two PlayerPrefs totals, and plays success or fail audio, with
 * an advert call half a second later. The button methods clear Parking.mee's result flags and set
 * fromgame or fromlvlfail and startapp.LoadLevel. They then go to the Loading scene or straight to
 * CityGame.
 */
using UnityEngine;
using UnityEngine.UI;


public class Levelcomplete : MonoBehaviour 
{

	/// <summary>
	/// Assigned in Start, not Awake, so it points to this instance only after Start has run.
	/// </summary>
	public static Levelcomplete mee;
	public Canvas Lvlcomplete;
	public Canvas Blackscreen;
	public GameObject Blackbg;
	public GameObject Welldone;
	public GameObject lvlbg;
	public GameObject Home;
	public GameObject Moregames;
	public GameObject Nextlevel;
	public GameObject share;
	public GameObject Replay;
	public GameObject Fblove;
	public GameObject Shareandearn;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	AlphaScript blkbgs;
	AlphaScript lvlblkbg;
	
	public Text ScoreLabel;
	public Text LevelLabel;

	public Text HPLabel;
	public Text TRLabel;
	public Text SDLabel;
	public Text RPLabel;

	public Text HPCoinlabel;
	public Text TRCoinlabel;
	public Text SDCoinlabel;
	public Text RPCoinlabel;
	public Text TotalCoinlabel;

	/// <summary>
	/// Holds this level's coin total parsed from the label, then the new running total that gets
	/// stored.
	/// </summary>
	private int totalcoins = 0;

	private int TotalAllCoins;

	public static bool fromlvlfail = false;
	public static bool fromgame = false;

	void Start () 
	{	
		Lvlcomplete.enabled = true;
		// Cleared on every show, so only the home path and the level 2 path of NextLvl leave
		// fromgame true, and only the fail path of NextLvl leaves fromlvlfail true, for the next scene.
		fromgame = false;
		fromlvlfail = false;
		print(PlayerPrefs.GetInt(GameEnum.TotalCoins));
		mee = this;
		blkbgs = Blackbg.GetComponent<AlphaScript>();
		lvlblkbg = lvlbg.GetComponent<AlphaScript>();

		iTween.ScaleFrom(Welldone.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(lvlblkbg.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.ScaleFrom(Fblove.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Shareandearn.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));

				iTween.ScaleFrom(ScoreLabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(LevelLabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(HPLabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.4f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(TRLabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(SDLabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(RPLabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(HPCoinlabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.4f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(TRCoinlabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(SDCoinlabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(RPCoinlabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(TotalCoinlabel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(Nextlevel.gameObject,iTween.Hash("x",0, "y",0, "time", 0.9f, "delay", 1.0f, "easytype", iTween.EaseType.easeOutExpo));
			// In the menu flow the four side buttons scale in after 0.9 s; otherwise they shrink
			// to zero almost at once, which hides them.
			if(startapp.frommenuscene)
			{
				iTween.ScaleFrom(Home.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(Moregames.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(share.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(Replay.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));

			}
			else
			{
				iTween.ScaleTo(Home.gameObject,iTween.Hash("x",0, "y",0, "time", 0.01f, "delay", 0.01f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleTo(Moregames.gameObject,iTween.Hash("x",0, "y",0, "time", 0.01f, "delay", 0.01f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleTo(share.gameObject,iTween.Hash("x",0, "y",0, "time", 0.01f, "delay", 0.01f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleTo(Replay.gameObject,iTween.Hash("x",0, "y",0, "time", 0.01f, "delay", 0.01f, "easytype", iTween.EaseType.easeOutExpo));
			}

		// These checks are independent. A crashcount of 3 animates all three stars, 2 hides star3,
		// 1 shows star1 only, and 0 hides all. A time-out also hides all, since that check runs
		// last. Values above 3 match no case and leave the stars as placed, unanimated.
		if (crash.crashcount == 3)
		{
			iTween.ScaleFrom(star1.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(star3.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(star2.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
		}

		if (crash.crashcount == 2)
		{
			iTween.ScaleFrom(star1.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
			star3.SetActive(false);
			iTween.ScaleFrom(star2.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
		}

		if (crash.crashcount == 1)
		{
			iTween.ScaleFrom(star1.gameObject,iTween.Hash("x",0, "y",0, "time", 0.7f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
			star2.SetActive(false);
			star3.SetActive(false);
		}

		if (crash.crashcount == 0 || Parking.mee.timeretrylvl)
		{
			star1.SetActive(false);
			star2.SetActive(false);
			star3.SetActive(false);
		}


		// Fades the dark backdrop to 0.95 alpha and the level panel to full, both over 0.4 s, by
		// setting AlphaScript's fields before AlphFade.
		blkbgs.AlphaValue = 0.95f;
		blkbgs.Alphatime = 0.4f;
		blkbgs.AlphFade();


		lvlblkbg.AlphaValue = 1f;
		lvlblkbg.Alphatime = 0.4f;
		lvlblkbg.AlphFade();

		HPLabel.text = (Mathf.Round(PlayerPrefs.GetFloat(GameEnum.TopSpeed))).ToString();
		TRLabel.text = (Parking.mee.Countdowntime).ToString();
		SDLabel.text = (crash.crashcount).ToString();
		RPLabel.text = (Parking.mee.ReverseParking).ToString();

		// Coins are 10 per rounded top-speed unit, 10 per unit of Countdowntime and 50 per
		// crashcount. Example: top speed 83.6 rounds to 84, and with Countdowntime 20 and
		// crashcount 2 the total is (84 + 20) × 10 + 2 × 50 = 1140.
		HPCoinlabel.text = (Mathf.Round(PlayerPrefs.GetFloat(GameEnum.TopSpeed))*10).ToString();
		TRCoinlabel.text = ((Parking.mee.Countdowntime)*10).ToString();
		SDCoinlabel.text = ((crash.crashcount)*50).ToString();
		TotalCoinlabel.text = (((Mathf.Round(PlayerPrefs.GetFloat(GameEnum.TopSpeed))+(Parking.mee.Countdowntime))*10) + (crash.crashcount)*50).ToString();

		// The total is read back from the label text; text that is not an integer makes TryParse
		// give 0.
		int.TryParse(TotalCoinlabel.text, out totalcoins);

		totalcoins = (PlayerPrefs.GetInt(GameEnum.TotalCoins) + totalcoins);

		PlayerPrefs.SetInt(GameEnum.TotalCoins,totalcoins);

		// The lifetime total gets this level's coins, as shown on the label.
		TotalAllCoins = (PlayerPrefs.GetInt(GameEnum.TotalAllCoins) + int.Parse(TotalCoinlabel.text));
			
		PlayerPrefs.SetInt(GameEnum.TotalAllCoins,TotalAllCoins);

		if(Parking.mee.nextlvl)
		{
			// The advert call waits 0.5 s, so the popup and jingle start first.
			Invoke("lvlcomadd",0.5f);

			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Popupaudio, 0.7F);
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.LvlCompleteaudio, 0.7F);
			Citylevels.mee.audioSource.volume = 0.5f;
			
			// On the first level the label shows the stored 1 and levelnumber moves to 2, which
			// NextLvl checks. Later levels show one less than Menu.mee.currentlevel, so 5 shows 4.
			if (PlayerPrefs.GetInt(GameEnum.levelnumber) == 1)
			{				
				LevelLabel.text = (PlayerPrefs.GetInt(GameEnum.levelnumber) ).ToString();		
				PlayerPrefs.SetInt(GameEnum.levelnumber,2);			
			} else {
				LevelLabel.text = (Menu.mee.currentlevel - 1).ToString();
			}

		}

		if(Parking.mee.crashretrylvl || Parking.mee.timeretrylvl)
		{
			Invoke("lvlfailad",0.5f);

			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Popupaudio, 0.7F);
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.LvlFailaudio, 0.7F);
			Citylevels.mee.audioSource.volume = 0.5f;
			// On a fail the label shows the stored levelnumber on the first level or outside the
			// menu flow. Otherwise it shows Menu.mee.currentlevel itself, with no minus one.
			if (PlayerPrefs.GetInt(GameEnum.levelnumber) == 1 || !startapp.frommenuscene)
			{
				LevelLabel.text = (PlayerPrefs.GetInt(GameEnum.levelnumber)).ToString();
			} else {
				LevelLabel.text = (Menu.mee.currentlevel).ToString();
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void lvlfailad()
	{
		GameConfigs.mee.ShowAd();
		Debug.Log("lvlfail  add");

	}
	void lvlcomadd()
	{
		GameConfigs.mee.ShowAd();
		Debug.Log("lvlcom  add");

	}
	
	public void MoreGames()
	{
		GameConfigs.mee.ShowMoreGames();
	}
	
	public void NextLvl()
	{
		if(Parking.mee.nextlvl)
		{
			Parking.mee.nextlvl = false;
			// A stored levelnumber of 2 sends the player to the menu through Loading. Any other
			// value loads CityGame directly, with Stagepopup set.
			if (PlayerPrefs.GetInt(GameEnum.levelnumber) == 2)
			{
				fromgame = true;
				startapp.LoadLevel = "Menu";
				Application.LoadLevel("Loading");
			}
			else
			{
				Menu.mee.Stagepopup = true;
				Application.LoadLevel("CityGame");
				startapp.LoadLevel = "CityGame";
				// Caps currentlevel at 15: a value of 16 is set back to 15 and also stored as
				// levelnumber.
				if (Menu.mee.currentlevel == 16)
				{
					Menu.mee.currentlevel = 15;
					PlayerPrefs.SetInt(GameEnum.levelnumber,Menu.mee.currentlevel);
				}
			}
		}
		
		// Only crashretrylvl is cleared here, and fromlvlfail stays true after this scene is left.
		if(Parking.mee.crashretrylvl || Parking.mee.timeretrylvl)
		{
			Parking.mee.crashretrylvl = false;
			fromlvlfail = true;
			startapp.LoadLevel = "Menu";
			Application.LoadLevel("Loading");
			
		}
		
	}

	public void GoToHome()
	{
		Parking.mee.crashretrylvl = false;
		fromgame = true;
		startapp.LoadLevel = "Menu";
		Application.LoadLevel("Loading");
	}

	
	
	public void Resetgame()
	{
		Parking.mee.nextlvl = false;
		if(Parking.mee.crashretrylvl || Parking.mee.timeretrylvl)
		{
			// On a fail the level number is kept. After a success it is lowered by one before
			// CityGame loads, so 6 becomes 5.
			Menu.mee.currentlevel = Menu.mee.currentlevel;
		}
		else
		{
			Menu.mee.currentlevel  = Menu.mee.currentlevel - 1;
		}
		Application.LoadLevel("Loading");
		// Set after LoadLevel in this call; Loading reads it only about 1.5 s after starting, so
		// the target is in place by then.
		startapp.LoadLevel = "CityGame";
	}
	
	public void ShareLink()
	{
		// Opens a share page in the system browser, passing the store link as its parameter.
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.driving.parking.game");
	}
	
	

}
