/*
 * Drives the main-menu scene as a state machine built from the public page flags. Most open
 * methods act only when the page they come from has its flag set; they clear that flag, set their
 * own, and record the origin in frommenu or fromupgrade, and the matching close method restores
 * that origin. Panels are shown by snapping their parts into place with iTween.MoveTo and growing
 * them from zero with ScaleFrom, then hidden by sliding them off screen, while one shared
 * AlphaScript on the black backdrop dims the scene. Coins, the six-step daily bonus, the reward
 * and rate flags, and the menu and offer counters live in PlayerPrefs under GameEnum keys. Each
 * change is written back at once and the coin label is re-read from storage. Start must run before
 * anything else, because it caches the AudioSource and AlphaScript components the other methods
 * use and assigns mee.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class Menu : MonoBehaviour {
    /// <summary>
    /// Static reference to the most recently started Menu, assigned only in Start; reading it
    /// before any Menu has started gives null.
    /// </summary>
    public static Menu mee;
    /// <summary>
    /// currentlevel is loaded from the levelnumber preference in Start and, in this class, is only
    /// printed.
    /// </summary>
    public int currentlevel,currentvehicle;
    public Camera MainCamera;
    public Light Mainlight;
    public AudioClip Menuaudio;
    public AudioClip Upgradeaudio;
    public AudioClip Buttonaudio;
    public AudioClip Popupaudio;
  
    float FOVspeed;
    /// <summary>
    /// Fade controllers fetched in Start from the tap prompt, rate, backdrop, gift, offer and daily
    /// icons. Every use in this class sets AlphaValue and Alphatime first and then calls AlphFade.
    /// </summary>
    AlphaScript Tapfade;
    AlphaScript Ratefade;
    AlphaScript BlackScreenBG;
    AlphaScript GiftBoxfade;
    AlphaScript Offerfade;
    AlphaScript Dailybonusfade;
    
    /// <summary>
    /// Page flags that gate the open and close methods: opening a page clears the flag of the page
    /// it came from and sets its own. Update reads MenuPageActive and Upgradeactive to steer the
    /// camera's field of view, and Update's Escape handling depends on MenuPageActive.
    /// </summary>
    public bool TapPageActive;
    public bool MenuPageActive;
    public bool SettingsPageActive;
    public bool FreePageActive;
    public bool OfferPageActive;
    public bool Dailypageactive;
    public bool Storepageactive;
    public bool Upgradeactive;
    public bool exitpageactive;
    public bool Stagepopup;
    public bool Unlockcarsactive;
    public bool Rateactive;
   
    /// <summary>
    /// Set true by MenuIn and menushow and false by menuhide, Upgradein and upgradeshow; no method
    /// in this class reads it.
    /// </summary>
    public bool Menupage= true;
    /// <summary>
    /// Return markers for popups: an open method records the page it left, and the matching close
    /// method re-enables that page's flag and clears the marker. Upgradein also sets fromupgrade
    /// directly when the upgrade page opens.
    /// </summary>
    bool frommenu;
    bool fromupgrade;
    /// <summary>
    /// Set when the daily popup is opened from the tap page; DailyChallengeout reads and clears it.
    /// </summary>
    bool FordailyBonus;

    /// <summary>
    /// The close methods slide their panels off screen without disabling their own canvas.
    /// BlackCanvasBG is switched off again only by the three rate popups and by the tap-page path
    /// of DailyChallengeout.
    /// </summary>
    public Canvas MenuPage;
    public Canvas TapPage, FreecoinsPage, SettingsPage, BlackCanvasBG,Dailypage,Storepage,Upgradepage,Exitpage,unlockpage, Rateme1,Rateme2,Rateme3;


    //tappage//
    public GameObject taptoplay, Blackbg;
    //mainpage//
    public GameObject MenutopStrip, MenuDownstrip, MenuSignin, MenuAchive, MenuLB, Menusign2500, Menufreecoins, MenuStore, Menucointext, MenuGiftbox, MenuOfferzone
    , MenuDaily, Menusettings, MenuMoregames, MenuRateme, Menurate2500, Menunoads, Menuexit, Menufblove, MenuStart;

    //Giftbox//
    public GameObject Freeboxbg, Freeshare, Freesubscribe, Freegoogle, Freedownload, Freeclose;
    /// <summary>
    /// Coin label; every method that changes the TotalCoins preference rewrites this text from the
    /// stored value, not from a local sum.
    /// </summary>
    public Text Totalscore;

    //Settings//
    public GameObject settingsbg, settingshighgreen, settingsmidgray, settingslowgray, soundongreen, soundoffgray, Settingsclose;

    //Offerzone//
    public GameObject Offerzonebg, Offerzonebuy1, Offerzoneoffer1, Offerzoneclose;

    //DailyPage//
    public GameObject DailypageBG, Dailypageday1, Dailypageday2, Dailypageday3, Dailypageday4, Dailypageday5, Dailypageday6, Dailypageclose;
    public GameObject Claimbtn1, Claimbtn2, Claimbtn3, Claimbtn4, Claimbtn5, Claimbtn6;

    //StorePage//
    public GameObject Storepagebg, Storeclose, unlockcarspack, Coinpack1, Coinpack2, Coinpack3, Coinpack4, Coinpack5, 
        Buy1, Buy2, Buy3, Buy4, Buy5, Buy6, noadsbtn, restorebtn;
    /// <summary>
    /// Scratch sum for coin rewards: the reward is added to the stored total and written back, and
    /// the label is then read from the preference rather than from this field.
    /// </summary>
    public int TotalCoins;

    //upgradebtn//
    public GameObject Upgradeback, Upgradefblove, Cardetails, Equip, Nextcar, Prevcar, unlockcrasbtn;

    //exitpage//
    public GameObject exitpagebg, exityes, exitno;

    //unlockcarspage//
    public GameObject unlockcarsbg, unlockcarsbuy, unlockcarsclose;

    //RatemePopup1//
    public GameObject rateme1bg, ratesharebtn, rateusbtn, rateme1close;

    //RatemePopup2//
    public GameObject rateme2bg, rateme4btn, rateme5btn, rateme2close;

    //RatemePopup3//
    public GameObject rateme3bg, rateme3btn, ratemeclose3btn;

    /// <summary>
    /// Both fields receive the same AudioSource from GetComponent, so the menu music and the
    /// one-shot sounds share one source. A volume change made through either field changes the
    /// music volume too.
    /// </summary>
    AudioSource audioSource,Popaudio;
    /// <summary>
    /// Rest and enlarged scales for callButtonAnim, kept as fields between calls.
    /// </summary>
    Vector3 scaleValue, newScaleValue;
    /// <summary>
    /// Working copy of the menucount preference, used only inside Menucount.
    /// </summary>
    int menucounts;

    /// <summary>
    /// Runs once when the scene loads. It starts the menu music, resets two preferences, shows only
    /// the tap page and caches the fade controllers. A return from a level is then routed either to
    /// the level-fail path or straight to the menu.
    /// </summary>
    void Start () {
        audioSource = GetComponent<AudioSource>();
        Popaudio = GetComponent<AudioSource>();

        // The clip is assigned before Play, and the volume is set to 0.4 right after; Upgradein
        // raises it to 0.7 for the upgrade clip and upgradeout restores 0.4.
        audioSource.clip = Menuaudio;
        audioSource.Play();
        audioSource.volume = 0.4f;
        Stagepopup = true;
        startapp.frommenuscene = true;

        // These are written on every menu load, so whenever this scene has started, tutorialmode
        // reads "true" and TopSpeed reads 0.
        PlayerPrefs.SetString(GameEnum.tutorialmode, "true");
        PlayerPrefs.SetFloat(GameEnum.TopSpeed, 0);

        // GetInt returns 0 for a key that has never been written, so a first launch shows 0 coins.
        Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
        TapPageActive = true;
        mee = this;
        // levelnumber also defaults to 0 when it has never been saved.
        currentlevel = PlayerPrefs.GetInt(GameEnum.levelnumber);
        print(currentlevel + "currentlevel");

        // Only the tap canvas is enabled here. The exit, rate and backdrop canvases keep whatever
        // enabled state the scene gives them.
        TapPage.enabled = true;
        MenuPage.enabled = false;
        FreecoinsPage.enabled = false;
        SettingsPage.enabled = false;
        Dailypage.enabled = false;
        Storepage.enabled = false;
        Upgradepage.enabled = false;
        unlockpage.enabled = false;
       
        // These must be cached before MenuIn or Fromlvlfail runs, since both call AlphFade on
        // them; the MenuIn call below happens later in this same Start.
        Tapfade = taptoplay.GetComponent<AlphaScript>();
        Ratefade = MenuRateme.GetComponent<AlphaScript>();
        BlackScreenBG = Blackbg.GetComponent<AlphaScript>();
		GiftBoxfade= MenuGiftbox.GetComponent<AlphaScript>();
		Offerfade= MenuOfferzone.GetComponent<AlphaScript>();
		Dailybonusfade= MenuDaily.GetComponent<AlphaScript>();

        // Invoke defers Fromlvlfail by 0.01 s, so it runs after Start has returned. If fromgame is
        // also true, MenuIn below runs first and Fromlvlfail then works from the menu state MenuIn
        // set up.
        if (Levelcomplete.fromlvlfail)
        {
            Invoke("Fromlvlfail",0.01F);
        }
        // Opens the menu at once without waiting for a tap; this works because TapPageActive was
        // set true earlier in Start and MenuIn requires it.
        if(Levelcomplete.fromgame)
        {
            MenuIn();
        }

 		GetComponent<AudioSource>().clip = Menuaudio;
        Debug.Log("Menu Ad");
    }
    

    void Update()
    {

        // GetKey is true on every frame the key is held, but Exitin acts only while MenuPageActive
        // is set and clears that flag itself. Holding Escape therefore opens the exit page once,
        // and on other pages the key does nothing.
        if (Input.GetKey(KeyCode.Escape))
        {
            Exitin();
        }

        // With the narrowing block below, this eases the field of view toward 40 in steps of 0.5
        // per frame while the menu is active. For example, going from 30 to 40 takes 20 frames.
        if ( MainCamera.fieldOfView < 40 && MenuPageActive)
        {
            MainCamera.fieldOfView = MainCamera.fieldOfView + 0.5f;
        }
		// On the upgrade page the view only widens, by 0.5 per frame up to 45; from 40 that takes
		// 10 frames. While Upgradeactive nothing narrows it, and once the menu is active again the
		// block below narrows it by 0.5 per frame back to 40.
		if ( MainCamera.fieldOfView < 45&&Upgradeactive)
		{
			MainCamera.fieldOfView = MainCamera.fieldOfView + 0.5f;
		}
        if (MainCamera.fieldOfView > 40 && MenuPageActive)
        {
            MainCamera.fieldOfView = MainCamera.fieldOfView - 0.5f;
        }
    }
    /// <summary>
    /// Gives a button a quick pop: x and y grow by 0.035 over 0.1 s with easeOutBack, then a second
    /// tween, delayed 0.05 s, returns the button linearly to the scale recorded at the start. A
    /// button at scale 1 briefly reaches 1.035 on x and y.
    /// </summary>
    public void callButtonAnim(GameObject obj)
    {
        scaleValue = obj.transform.localScale;
        newScaleValue = scaleValue +new Vector3(0.035f, 0.035f, obj.transform.localScale.z);
        iTween.ScaleTo(obj, iTween.Hash("scale", newScaleValue, "time", 0.1f, "easetype", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(obj, iTween.Hash("scale", scaleValue, "time", 0.1f, "delay", 0.05f, "easetype", iTween.EaseType.linear));
    }

    
    #region Tappage
    /// <summary>
    /// Hands off to GameConfigs.mee.ShowMoreGames and logs the press; no page flags change.
    /// </summary>
    public void MoreGames(){
        GameConfigs.mee.ShowMoreGames();
        Debug.Log("More Games");
    }
    /// <summary>
    /// Opens the store listing link through Application.OpenURL. Nothing here touches the Rateme
    /// preference; the rate reward is granted only by Ratemeout.
    /// </summary>
    public void Ratemelink(){
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.driving.parking.game");
    }
    /// <summary>
    /// Opens a social share link that wraps the same store page. It records nothing, and no method
    /// in this class writes the FBShare reward preference.
    /// </summary>
    public void ShareAll(){
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.driving.parking.game");
    }
    /// <summary>
    /// Only pops the button; it opens no link and sets no preference.
    /// </summary>
    public void FBShare(){
        callButtonAnim(Menufblove.gameObject);
    }

    /// <summary>
    /// Moves from the tap prompt to the main menu, and only while TapPageActive is set, so a second
    /// call does nothing. It counts the visit and hides the main light. It fades out the tap
    /// prompt, shows the sign-in reward badge, lights the icons whose rewards are still open, and
    /// slides the top and bottom rows into view.
    /// </summary>
    public void MenuIn(){
        Menupage = true;
        if (TapPageActive)
        {
            callButtonAnim(taptoplay.gameObject);
            TapPageActive = false;
            MenuPageActive = true;
            frommenu = true;
            // Menucount runs on every tap-to-menu and on every Upgradein, so one pass from tap to
            // menu to upgrade adds two to the menucount preference unless it wraps at 6.
            Menucount();
			MenuPage.enabled=true;
            Mainlight.gameObject.SetActive(false);

            // The prompt object stays active while it fades to 0 over 0.4 s; the TapPageActive
            // check above is what stops a second call from rerunning this block.
            Tapfade.AlphaValue = 0;
            Tapfade.Alphatime = 0.4f;
            Tapfade.AlphFade();

            Menusign2500.SetActive(true);                
            Popupsound();

            // The rate reward badge appears only while Rateme reads exactly "false"; Ratemeout
            // sets the key to "true" and hides the badge again.
            if (PlayerPrefs.GetString(GameEnum.Rateme) == "false")
            {
                Menurate2500.SetActive(true);
            }

            // The gift icon brightens if any one of the four reward keys is still "false", the
            // same rule Giftboxin opens by.
            if (PlayerPrefs.GetString(GameEnum.FBShare) == "false" || PlayerPrefs.GetString(GameEnum.Youtube) == "false" ||
                									PlayerPrefs.GetString(GameEnum.Googlepluse) == "false" || PlayerPrefs.GetString(GameEnum.GDown) == "false")
            {
                GiftBoxfade.AlphaValue = 1;
                GiftBoxfade.Alphatime = 0.4f;
                GiftBoxfade.AlphFade();
            }

            // DailyBonus holds the next day to claim, 1 to 6, and becomes 7 after the sixth claim.
            // The daily icon is lit for any value below 7, including the 0 of a key never written.
            if (PlayerPrefs.GetInt(GameEnum.DailyBonus) < 7)
            {
                Dailybonusfade.AlphaValue = 1;
                Dailybonusfade.Alphatime = 0.4f;
                Dailybonusfade.AlphFade();
            }
            
            print(PlayerPrefs.GetInt(GameEnum.offercounts));
            // The offer icon is lit while fewer than three offers are recorded, the same limit of
            // 3 that Offerzonein checks.
            if (PlayerPrefs.GetInt(GameEnum.offercounts) <  3)
            {
                Offerfade.AlphaValue = 1;
                Offerfade.Alphatime = 0.4f;
                Offerfade.AlphFade();
            }

            // iTween.MoveTo with only "y" changes just the vertical world position, so each item
            // keeps its x. The bottom row's -0.478 matches menushow, and Menuout and menuhide move
            // those buttons down to -2.478.
            iTween.MoveTo(MenutopStrip.gameObject, iTween.Hash("y", 6.700, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(MenuDownstrip.gameObject, iTween.Hash("y", -0.758, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(MenuLB.gameObject, iTween.Hash("y", 6.6, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(Menufreecoins.gameObject, iTween.Hash("y", 6.6, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(MenuStore.gameObject, iTween.Hash("y", 6.6, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(Menucointext.gameObject, iTween.Hash("y", 6.6, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(Menusettings.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(MenuMoregames.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(MenuRateme.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(Menunoads.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(Menuexit.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(Menufblove.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(MenuStart.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            
        }
    }

    /// <summary>
    /// Takes the menu buttons off screen but leaves MenuPageActive set. The main light comes back,
    /// both reward badges hide, the daily icon slides left along x, and the bottom row drops to
    /// -2.478. The top row, store button and coin text stay where they are.
    /// </summary>
    public void Menuout(){
        if (MenuPageActive)
        {
            Mainlight.gameObject.SetActive(true);

            Menusign2500.SetActive(false);
            Menurate2500.SetActive(false);

            // Clearing frommenu here means a later popup close restores MenuPageActive only if
            // that popup's open method set the marker again.
            frommenu = false;


            // -8.345 is the same off-screen x that upgradeout and upgradehide use for the
            // unlock-cars button.
            iTween.MoveTo(MenuDaily.gameObject, iTween.Hash("x", -8.345, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Menusettings.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(MenuMoregames.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(MenuRateme.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Menunoads.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Menuexit.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Menufblove.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(MenuStart.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
        }

    }

    /// <summary>
    /// Moves the menu out of the way for the store or an offer. Achievements and leaderboard rise
    /// to 16.503, ten units above where menushow returns them, the store button goes to 9 and the
    /// bottom row drops to -2.478. Only Menupage changes here, so callers manage MenuPageActive
    /// themselves.
    /// </summary>
    void menuhide()
    {
        Menupage = false;
        iTween.MoveTo(MenuAchive.gameObject, iTween.Hash("y", 16.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(MenuLB.gameObject, iTween.Hash("y", 16.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

		iTween.MoveTo(Menusettings.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(MenuMoregames.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(MenuRateme.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(Menunoads.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(Menuexit.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(Menufblove.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		iTween.MoveTo(MenuStart.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

		iTween.MoveTo(MenuStore.gameObject, iTween.Hash("y", 9, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

    }
    /// <summary>
    /// Inverse of menuhide: the top items return to 6.503, the bottom row to -0.478 and the store
    /// button to 6.6. Storeout calls it when frommenu is set.
    /// </summary>
    void menushow()
    {

        Menupage = true;
        iTween.MoveTo(MenuAchive.gameObject, iTween.Hash("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(MenuLB.gameObject, iTween.Hash("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

        iTween.MoveTo(Menusettings.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(MenuMoregames.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(MenuRateme.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Menunoads.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Menuexit.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Menufblove.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(MenuStart.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

        iTween.MoveTo(MenuStore.gameObject, iTween.Hash("y", 6.6, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
    }

    #endregion

    #region Exitpage
    /// <summary>
    /// Opens the exit confirmation, only from the menu. Clearing MenuPageActive stops Escape and
    /// the other menu-gated methods from acting. The panel then scales to 1 at 0.1 s and both
    /// buttons at 0.3 s, starting from whatever scale Exitout last left, which is 0 after a
    /// previous close.
    /// </summary>
    public void Exitin()
	{
  
        if (MenuPageActive)
        {
            callButtonAnim(Menuexit.gameObject);
            Popupsound();
            MenuPageActive = false;
            exitpageactive = true;
            Exitpage.enabled = true;

            BlackCanvasBG.enabled = true;
            // 0.9 is the dim level every popup in this class requests, and every close fades the
            // backdrop back to 0.
            BlackScreenBG.AlphaValue = 0.9f;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();
            iTween.ScaleTo(exitpagebg.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleTo(exitno.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.7f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleTo(exityes.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.7f, "delay", 0.3f, "easytype", iTween.EaseType.easeOutExpo));
        }
    }
    /// <summary>
    /// Scales the panel and both buttons back to 0 over 0.4 s and restores MenuPageActive, which
    /// also lets Escape reopen the page. Exitpage and BlackCanvasBG stay enabled.
    /// </summary>
    public void Exitout()
    {
        if (exitpageactive)
        {
            Popupsound();
            MenuPageActive = true;
            exitpageactive = false;


            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();

            iTween.ScaleTo(exitpagebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleTo(exitno.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleTo(exityes.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        }
    }
    /// <summary>
    /// Application.Quit ends the player in a built app; inside the Unity editor it has no effect.
    /// </summary>
    public void Exitgame()
    {    
        Application.Quit();
    }
    #endregion
    #region GiftBoxPage
    /// <summary>
    /// Opens while any one of the four social reward keys reads "false", and only from the menu or
    /// upgrade page.
    /// </summary>
    public void Giftboxin(){
        if (PlayerPrefs.GetString(GameEnum.FBShare) == "false" || PlayerPrefs.GetString(GameEnum.Youtube) == "false" ||
            PlayerPrefs.GetString(GameEnum.Googlepluse) == "false" || PlayerPrefs.GetString(GameEnum.GDown) == "false")
        {
            if (MenuPageActive || Upgradeactive)
            {

                // If both page flags happen to be true, both markers are set, and Giftboxout then
                // re-enables both pages.
                if (MenuPageActive)
                {
                    frommenu = true;
                }
                if (Upgradeactive)
                {
                    fromupgrade = true;
                }
                callButtonAnim(MenuGiftbox.gameObject);
                Popupsound();
                MenuPageActive = false;
                Upgradeactive = false;
                FreePageActive = true;

                BlackCanvasBG.enabled = true;
                FreecoinsPage.enabled = true;

                BlackScreenBG.AlphaValue = 0.9f;
                BlackScreenBG.Alphatime = 0.4f;
                BlackScreenBG.AlphFade();

                // A MoveTo lasting 0.01 s snaps each part to its on-screen height almost at once.
                // The ScaleFrom calls below then grow the parts from zero scale: the panel over
                // 0.8 s, then the share, subscribe, video, download and close buttons at delays of
                // 0.7 to 1.2 s.
                iTween.MoveTo(Freeboxbg.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Freeshare.gameObject, iTween.Hash("y", 4.199, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Freesubscribe.gameObject, iTween.Hash("y", 3.253, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Freegoogle.gameObject, iTween.Hash("y", 2.293, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Freedownload.gameObject, iTween.Hash("y", 1.24, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Freeclose.gameObject, iTween.Hash("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

                iTween.ScaleFrom(Freeboxbg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Freeshare.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Freesubscribe.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Freegoogle.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Freedownload.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Freeclose.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.2f, "easytype", iTween.EaseType.easeOutExpo));
            }
        }
    }

    /// <summary>
    /// Restores whichever page opened the gift box, undims the backdrop over 0.5 s and slides each
    /// part up to heights between about 8.8 and 12.6. FreecoinsPage and BlackCanvasBG stay enabled.
    /// </summary>
    public void Giftboxout(){
        if (FreePageActive)
        {
            if (frommenu)
            {

                MenuPageActive = true;
                frommenu = false;
            }
            if (fromupgrade)
            {
                Upgradeactive = true;
                fromupgrade = false;
            }
            Popupsound();
            FreePageActive = false;

            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.5f;
            BlackScreenBG.AlphFade();

            iTween.MoveTo(Freeboxbg.gameObject, iTween.Hash("y", 10.52, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Freeshare.gameObject, iTween.Hash("y", 11.782, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Freesubscribe.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Freegoogle.gameObject, iTween.Hash("y", 9.876, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Freedownload.gameObject, iTween.Hash("y", 8.823, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Freeclose.gameObject, iTween.Hash("y", 12.555, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
        }
    }
    #endregion
    #region Settingspage
    /// <summary>
    /// Opens settings, from the menu only, using the same snap-then-grow pattern as the gift box.
    /// The three quality buttons share one height, as do the two sound buttons, and nothing here
    /// reads or writes a setting.
    /// </summary>
    public void Settingsin(){
        if(MenuPageActive){
            Popupsound();
		   	MenuPageActive=false;
			SettingsPageActive=true;
                   
			BlackCanvasBG.enabled=true;
			SettingsPage.enabled=true;

			BlackScreenBG.AlphaValue=0.9f;
			BlackScreenBG.Alphatime=0.4f;
			BlackScreenBG.AlphFade();

            
			 // settingsbg uses the 2.946 panel height shared by the gift, offer, unlock and rate
			 // panels; the daily and store panels sit at 2.746.
			 iTween.MoveTo(settingsbg.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.MoveTo(settingshighgreen.gameObject, iTween.Hash("y", 1.813, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.MoveTo(settingsmidgray.gameObject, iTween.Hash("y", 1.813, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.MoveTo(settingslowgray.gameObject, iTween.Hash("y", 1.813, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.MoveTo(soundongreen.gameObject, iTween.Hash("y", 1.219, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.MoveTo(soundoffgray.gameObject, iTween.Hash("y", 1.219, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		   	 iTween.MoveTo(Settingsclose.gameObject, iTween.Hash("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

			 iTween.ScaleFrom(settingsbg.gameObject, iTween.Hash("x", 0,"y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.ScaleFrom(settingshighgreen.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.ScaleFrom(settingsmidgray.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.ScaleFrom(settingslowgray.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.ScaleFrom(soundongreen.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.ScaleFrom(soundoffgray.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.1f, "easytype", iTween.EaseType.easeOutExpo));
			 iTween.ScaleFrom(Settingsclose.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.2f, "easytype", iTween.EaseType.easeOutExpo));
		}
	}
    /// <summary>
    /// Always returns to the menu, since Settingsin can only be entered from there, so no origin
    /// marker is needed.
    /// </summary>
    public void Settingsout()
	{
		if(SettingsPageActive){
			Popupsound();
			MenuPageActive=true;
			SettingsPageActive=false;

			BlackScreenBG.AlphaValue=0;
			BlackScreenBG.Alphatime=0.5f;
			BlackScreenBG.AlphFade();

			 iTween.MoveTo(settingsbg.gameObject, iTween.Hash("y", 10.556, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			 iTween.MoveTo(settingshighgreen.gameObject, iTween.Hash("y", 9.423, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			 iTween.MoveTo(settingsmidgray.gameObject, iTween.Hash("y", 9.423, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			 iTween.MoveTo(settingslowgray.gameObject, iTween.Hash("y", 9.423, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			 iTween.MoveTo(soundongreen.gameObject, iTween.Hash("y", 8.837, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			 iTween.MoveTo(soundoffgray.gameObject, iTween.Hash("y", 8.837, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			 iTween.MoveTo(Settingsclose.gameObject, iTween.Hash("y", 12.582, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		}
	}
    #endregion
    #region OfferPage
    /// <summary>
    /// Acts only while the offercounts preference is below 3. The button pop plays whenever that
    /// holds, even away from the menu, but the popup itself opens only from the menu or upgrade
    /// page.
    /// </summary>
    public void Offerzonein(){
        if (PlayerPrefs.GetInt(GameEnum.offercounts) < 3)
        {
            callButtonAnim(MenuOfferzone.gameObject);
            if (MenuPageActive || Upgradeactive )
            {
                if (MenuPageActive)
                {
                    frommenu = true;
                }
                if (Upgradeactive)
                {
                    fromupgrade = true;
                }

                Popupsound();
                // The static ImageSpriteChange.offercount is assigned just before offerdisplay is
                // called on ImageSpriteChange.myScript, so moving this line after that call would
                // change what the call can read.
                ImageSpriteChange.offercount = PlayerPrefs.GetInt(GameEnum.offercounts);
                ImageSpriteChange.myScript.offerdisplay();
                print(ImageSpriteChange.offercount + "  offer");
                MenuPageActive = false;
                Upgradeactive = false;
                OfferPageActive = true;

                BlackCanvasBG.enabled = true;
           
                BlackScreenBG.AlphaValue = 0.9f;
                BlackScreenBG.Alphatime = 0.4f;
                BlackScreenBG.AlphFade();

                iTween.MoveTo(Offerzonebg.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Offerzonebuy1.gameObject, iTween.Hash("y", 1.292, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Offerzoneoffer1.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Offerzoneclose.gameObject, iTween.Hash("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

                // The offer art grows before the buy button (0.5 s against 0.8 s), and the close
                // button appears last at 1 s.
                iTween.ScaleFrom(Offerzonebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Offerzonebuy1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Offerzoneoffer1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Offerzoneclose.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));
            }
        }
    }

    /// <summary>
    /// menushow runs only when the popup came from the menu, so the menu buttons do not slide onto
    /// the upgrade page.
    /// </summary>
    public void Offerzoneout(){

        if (OfferPageActive)
        {
			Popupsound();
            if (frommenu)
            {
                MenuPageActive = true;
                frommenu = false;
                menushow();
            }

            if (fromupgrade)
            {

                Upgradeactive = true;
                fromupgrade = false;
            }

            OfferPageActive = false;
          
            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.5f;
            BlackScreenBG.AlphFade();

            // The parts leave upward to heights matching their open positions plus about 7.65,
            // over 0.5 s.
            iTween.MoveTo(Offerzonebg.gameObject, iTween.Hash("y", 10.596, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Offerzonebuy1.gameObject, iTween.Hash("y", 8.943, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Offerzoneoffer1.gameObject, iTween.Hash("y", 10.596, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(Offerzoneclose.gameObject, iTween.Hash("y", 12.622, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
        }
    }
    /// <summary>
    /// The pop always plays. Only offercounts 1 and 2 are distinguished, each by a log message, and
    /// neither path changes coins or the count.
    /// </summary>
    public void Offerbuy(){
        callButtonAnim(Offerzonebuy1.gameObject);
        if(PlayerPrefs.GetInt(GameEnum.offercounts) == 1)
        {
            Debug.Log("offer1......");
        }
        if(PlayerPrefs.GetInt(GameEnum.offercounts) == 2)
        {
			Debug.Log("offer2...____...");
        }
    }



    #endregion

    #region Dailypage
    /// <summary>
    /// Opens the daily reward panel from the tap, menu or upgrade page while DailyBonus is below 7.
    /// </summary>
    public void DailyChallengein()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) < 7)
        {
            if (MenuPageActive || Upgradeactive || TapPageActive)
            {
                // checkdailybonus is called before any page flag changes.
                ImageSpriteChange.myScript.checkdailybonus();
                if (MenuPageActive)
                {
                    frommenu = true;
                }
                if (Upgradeactive)
                {
                    fromupgrade = true;
                }
                if (TapPageActive)
                {
                    FordailyBonus = true;
                }
                Popupsound();

                // Every origin flag, TapPageActive included, is cleared, so the flag-gated methods
                // stay inactive until the daily popup closes.
                MenuPageActive = false;
                Upgradeactive = false;
               
                Dailypageactive = true;
                TapPageActive = false;
                BlackCanvasBG.enabled = true;

                Dailypage.enabled = true;
            
                BlackScreenBG.AlphaValue = 0.9f;
                BlackScreenBG.Alphatime = 0.4f;
                BlackScreenBG.AlphFade();
    

                // All six day tiles snap to one height and then grow one after another at 0.2 s
                // spacing (delays 0.5 to 1.5 s). The six claim buttons and the timer text all
                // appear together at 1.5 s.
                iTween.MoveTo(DailypageBG.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageday1.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageday2.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageday3.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageday4.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageday5.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageday6.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Dailypageclose.gameObject, iTween.Hash("y", 4.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

                // Every claim button is shown whatever the day; which one pays out is decided by
                // the DailyBonus and dayover checks inside the claim methods.
                iTween.MoveTo(Claimbtn1.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Claimbtn2.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Claimbtn3.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Claimbtn4.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Claimbtn5.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.MoveTo(Claimbtn6.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

                // TimmerHandler.Instance must already be set here, because its textMesh gameObject
                // is dereferenced to move the timer with the panel.
                iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("y", 1, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

                iTween.ScaleFrom(DailypageBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Dailypageday1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Dailypageday2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Dailypageday3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Dailypageday4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.1f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Dailypageday5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.3f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Dailypageday6.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));

                iTween.ScaleFrom(Claimbtn1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Claimbtn2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Claimbtn3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Claimbtn4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Claimbtn5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(Claimbtn6.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));

                iTween.ScaleFrom(Dailypageclose.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.2f, "easytype", iTween.EaseType.easeOutExpo));
                iTween.ScaleFrom(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
            }
        }
    }

    /// <summary>
    /// Restores the origin page; the claim methods also call it through Invoke after a delay. The
    /// tap-page path disables BlackCanvasBG at once, while the other origins leave it enabled for
    /// the fade. Claim buttons and the timer snap away in 0.01 s while the panel slides off over
    /// 0.5 s.
    /// </summary>
    public void DailyChallengeout()
    {
		if(Dailypageactive){

            if (frommenu)
            {

                MenuPageActive = true;
                frommenu = false;
            }

            if (fromupgrade)
            {
                Upgradeactive = true;
                fromupgrade = false;
            }

            if (FordailyBonus && !MenuPageActive && !Upgradeactive)
            {
                TapPageActive = true;
                BlackCanvasBG.enabled = false;
                FordailyBonus = false;
            }

            Popupsound();
			Dailypageactive=false;
            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.5f;
            BlackScreenBG.AlphFade();

			iTween.MoveTo(DailypageBG.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageday1.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageday2.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageday3.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageday4.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageday5.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageday6.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Dailypageclose.gameObject, iTween.Hash("y", 12.862, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

			iTween.MoveTo(Claimbtn1.gameObject, iTween.Hash("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Claimbtn2.gameObject, iTween.Hash("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Claimbtn3.gameObject, iTween.Hash("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Claimbtn4.gameObject, iTween.Hash("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Claimbtn5.gameObject, iTween.Hash("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Claimbtn6.gameObject, iTween.Hash("y", 10.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash("y", 10, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        }
    }
    /// <summary>
    /// Day 1 needs only DailyBonus == 1, not the dayover flag the later days require. It adds 500
    /// coins, restarts the TimmerHandler counter, writes dayover 0 and advances DailyBonus to 2.
    /// With 1200 stored coins, the total becomes 1700.
    /// </summary>
    public void Dailybonus1claim()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 1)
        {
            callButtonAnim(Claimbtn1.gameObject);
            TimmerHandler.Instance.SetToTimeCounter();
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 500;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
            PlayerPrefs.SetInt("dayover", 0);

            PlayerPrefs.SetInt(GameEnum.DailyBonus,2);
            ImageSpriteChange.myScript.checkdailybonus();
			// The close starts 0.5 s later, after the 0.15 s button pop and the label update have
			// played.
			Invoke("DailyChallengeout",0.5f);
        }
    }
    /// <summary>
    /// Days 2 to 6 also require the "dayover" preference to read 1. This class only ever writes 0
    /// to it, so each of these claims stays blocked until that key reads 1. Day 2 adds 1000 coins,
    /// advances DailyBonus to 3 and closes after 1 s.
    /// </summary>
    public void Dailybonus2claim()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 2 && PlayerPrefs.GetInt("dayover") == 1)
        {
            callButtonAnim(Claimbtn2.gameObject);
            TimmerHandler.Instance.SetToTimeCounter();
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 1000;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
            PlayerPrefs.SetInt("dayover", 0);

            PlayerPrefs.SetInt(GameEnum.DailyBonus,3);
            ImageSpriteChange.myScript.checkdailybonus();
            Invoke("DailyChallengeout", 1f);
        }
    }
    /// <summary>
    /// Day 3 adds 2000 coins and advances DailyBonus to 4. Otherwise it repeats day 2: counter
    /// restart, dayover back to 0, label refresh from the stored total, and a close after 1 s.
    /// </summary>
    public void Dailybonus3claim()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 3 && PlayerPrefs.GetInt("dayover") == 1)
        {
            callButtonAnim(Claimbtn3.gameObject);
            TimmerHandler.Instance.SetToTimeCounter();
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 2000;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
            PlayerPrefs.SetInt("dayover", 0);

            PlayerPrefs.SetInt(GameEnum.DailyBonus,4);
            ImageSpriteChange.myScript.checkdailybonus();
            Invoke("DailyChallengeout", 1f);

        }
    }
    /// <summary>
    /// Day 4 adds 4000 coins and advances DailyBonus to 5, with the same counter restart and 1 s
    /// close.
    /// </summary>
    public void Dailybonus4claim()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 4 && PlayerPrefs.GetInt("dayover") == 1)
        {
            callButtonAnim(Claimbtn4.gameObject);
            TimmerHandler.Instance.SetToTimeCounter();
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 4000;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
            PlayerPrefs.SetInt("dayover", 0);
            PlayerPrefs.SetInt(GameEnum.DailyBonus,5);
            ImageSpriteChange.myScript.checkdailybonus();
            Invoke("DailyChallengeout", 1f);
        }
    }
    /// <summary>
    /// Day 5 adds 6000 coins and advances DailyBonus to 6. Over all six days the rewards come to
    /// 21500 coins.
    /// </summary>
    public void Dailybonus5claim()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 5 && PlayerPrefs.GetInt("dayover") == 1)
        {
            callButtonAnim(Claimbtn5.gameObject);
            TimmerHandler.Instance.SetToTimeCounter();
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 6000;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
            PlayerPrefs.SetInt("dayover", 0);

            PlayerPrefs.SetInt(GameEnum.DailyBonus,6);
            ImageSpriteChange.myScript.checkdailybonus();
            Invoke("DailyChallengeout", 1f);

        }
    }
    /// <summary>
    /// Day 6 ends the chain: 8000 coins, and DailyBonus becomes 7, after which DailyChallengein
    /// does nothing and MenuIn and Fromlvlfail stop lighting the daily icon. Unlike days 1 to 5, it
    /// does not restart the TimmerHandler counter.
    /// </summary>
    public void Dailybonus6claim()
    {
        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 6 && PlayerPrefs.GetInt("dayover") == 1)
        {
            callButtonAnim(Claimbtn6.gameObject);
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 8000;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
            PlayerPrefs.SetInt("dayover", 0);

            PlayerPrefs.SetInt(GameEnum.DailyBonus,7);

            ImageSpriteChange.myScript.checkdailybonus();
            // The daily icon is faded to 0.4 here, and nothing in this class relights it once
            // DailyBonus is 7.
            Dailybonusfade.AlphaValue = 0.4f;
            Dailybonusfade.Alphatime = 0.4f;
            Dailybonusfade.AlphFade();
            Invoke("DailyChallengeout", 1f);
        }
    }
    #endregion

    #region StorePage
    /// <summary>
    /// Opens the store from the menu or upgrade page, first sliding that page's own buttons off
    /// with menuhide or upgradehide. The parts then snap into place and grow in turn. The unlock
    /// pack and its buy button come first at 0.5 and 0.6 s. The coin packs follow at 0.2 s spacing
    /// from 0.7 s, and their buy buttons from 0.8 s.
    /// </summary>
    public void Storein(){
        if(MenuPageActive || Upgradeactive){

			if(MenuPageActive){
				frommenu=true;
				// menuhide runs before the page flags are cleared below, and Storeout reverses it
				// through menushow when frommenu is set.
				menuhide();
			}

			if(Upgradeactive){
				fromupgrade=true;
				upgradehide();
			}

			callButtonAnim(MenuStore.gameObject);  
            Popupsound();
			MenuPageActive=false;
			Upgradeactive=false;
			Storepageactive=true;

			BlackCanvasBG.enabled=true;
			Storepage.enabled=true;

			BlackScreenBG.AlphaValue=0.9f;
			BlackScreenBG.Alphatime=0.4f;
			BlackScreenBG.AlphFade();

			iTween.MoveTo(Storepagebg.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Coinpack1.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Coinpack2.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Coinpack3.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Coinpack4.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Coinpack5.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Coinpack5.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(unlockcarspack.gameObject, iTween.Hash("y", 2.746, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.MoveTo(Buy2.gameObject, iTween.Hash("y", 1.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Buy3.gameObject, iTween.Hash("y", 1.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Buy4.gameObject, iTween.Hash("y", 1.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Buy5.gameObject, iTween.Hash("y", 1.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Buy6.gameObject, iTween.Hash("y", 1.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Buy1.gameObject, iTween.Hash("y", 1.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(noadsbtn.gameObject, iTween.Hash("y", 0.4, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(restorebtn.gameObject, iTween.Hash("y", 0.4, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(Storeclose.gameObject, iTween.Hash("y", 4.772, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.ScaleFrom(Storepagebg.gameObject, iTween.Hash("x", 0,"y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Coinpack1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.7f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Coinpack2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.9f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Coinpack3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Coinpack4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.3f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Coinpack5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.5f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(unlockcarspack.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.5f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.ScaleFrom(Buy2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Buy3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Buy4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.2f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Buy5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.4f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Buy6.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.6f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Buy1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(noadsbtn.gameObject, iTween.Hash("y", 0.4, "time", 0.5f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(restorebtn.gameObject, iTween.Hash("y", 0.4, "time", 0.5f, "delay", 0.6f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.ScaleFrom(Storeclose.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1.2f, "easytype", iTween.EaseType.easeOutExpo));
        }
    }

    /// <summary>
    /// Restores the origin page and calls menushow or upgradeshow to bring its buttons back, then
    /// undims and slides the store up: pack art to 10.836 and buttons to 8.836. Storepage and
    /// BlackCanvasBG stay enabled.
    /// </summary>
    public void Storeout(){

		if(Storepageactive){

			
			if(frommenu){
				MenuPageActive=true;
				frommenu=false;
				menushow();
			}

			if(fromupgrade){
				Upgradeactive=true;
				fromupgrade=false;
                upgradeshow();
			}

			Popupsound();
			Storepageactive=false;
                    
			BlackScreenBG.AlphaValue=0;
			BlackScreenBG.Alphatime=0.5f;
			BlackScreenBG.AlphFade();

			iTween.MoveTo(Storepagebg.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Coinpack1.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Coinpack2.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Coinpack3.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Coinpack4.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Coinpack5.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Coinpack5.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(unlockcarspack.gameObject, iTween.Hash("y", 10.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

			iTween.MoveTo(Buy2.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Buy3.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Buy4.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Buy5.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Buy6.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
			iTween.MoveTo(Buy1.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(noadsbtn.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
            iTween.MoveTo(restorebtn.gameObject, iTween.Hash("y", 8.836, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));

			iTween.MoveTo(Storeclose.gameObject, iTween.Hash("y", 12.862, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
		}
    }
    /// <summary>
    /// Starts a GoogleIAB purchase of the unlock-all-cars product. The method adds nothing itself
    /// and does not wait for the purchase result.
    /// </summary>
    public void Buy1store(){

        callButtonAnim(Buy1.gameObject); 
           GoogleIAB.purchaseProduct("com.driving.parking.game.unlockallcars");
        Debug.Log("Buy 1");
    }
    /// <summary>
    /// Buy2store to Buy6store each start a GoogleIAB purchase of one coin-pack product. None of
    /// them grant coins or touch PlayerPrefs in this class.
    /// </summary>
    public void Buy2store(){
        
        callButtonAnim(Buy2.gameObject); 
         Debug.Log("Buy 2");
         GoogleIAB.purchaseProduct("com.driving.parking.game.bunchofcoins");
    }
    public void Buy3store(){

        callButtonAnim(Buy3.gameObject); 
         GoogleIAB.purchaseProduct("com.driving.parking.game.packofcoins"); 
        Debug.Log("Buy 3");
    }
    public void Buy4store(){

        callButtonAnim(Buy4.gameObject); 
         GoogleIAB.purchaseProduct("com.driving.parking.game.pileofcoins"); 
        Debug.Log("Buy 4");
    }
    public void Buy5store(){

        callButtonAnim(Buy5.gameObject); 
         GoogleIAB.purchaseProduct("com.driving.parking.game.bundleofcoins"); 
        Debug.Log("Buy 5");
    }
    public void Buy6store(){

        callButtonAnim(Buy6.gameObject); 
         GoogleIAB.purchaseProduct("com.driving.parking.game.chestofcoins"); 
        Debug.Log("Buy 6");
    }
    /// <summary>
    /// Starts the GoogleIAB purchase of the no-ads product.
    /// </summary>
    public void Buy7store(){

        callButtonAnim(Buy6.gameObject); 
         GoogleIAB.purchaseProduct("com.driving.parking.game.noads"); 
        Debug.Log("Buy 7");
    }
    /// <summary>
    /// Only logs a message; no GoogleIAB call is made.
    /// </summary>
    public void restore(){
         Debug.Log("restore...");
    }
    #endregion

    #region Upgradepage
    /// <summary>
    /// Switches from the menu to the upgrade page. It changes the music to Upgradeaudio at 0.7
    /// volume, counts a visit, enables the upgrade canvas and slides in the back button, car
    /// details, equip button and next and previous controls. Menupage is cleared even when
    /// MenuPageActive is false and nothing else happens.
    /// </summary>
    public void Upgradein(){

		Menupage=false;

		// The gift icon is relit here under the same four-key rule that MenuIn uses.
		if(MenuPageActive && (PlayerPrefs.GetString(GameEnum.FBShare) == "false" || PlayerPrefs.GetString(GameEnum.Youtube) == "false" ||
            PlayerPrefs.GetString(GameEnum.Googlepluse) == "false" || PlayerPrefs.GetString(GameEnum.GDown) == "false")){
			GiftBoxfade.AlphaValue = 1;
			GiftBoxfade.Alphatime = 0.4f;
			GiftBoxfade.AlphFade();
		}

		if (MenuPageActive) {     
            
			callButtonAnim(MenuStart.gameObject);
			audioSource.clip = Upgradeaudio;
			audioSource.Play();
			audioSource.volume = 0.7f;
			Menucount();
   
            MenuPageActive=false;
			BlackCanvasBG.enabled = true;
			Upgradeactive =true;
            Upgradepage.enabled = true;
			// fromupgrade is set here, before any popup opens, and frommenu cleared, so popups
			// opened from this page restore only this page.
			fromupgrade =true;
			frommenu =false;
			Popupsound();

            // The unlock-all-cars button slides in along x only while Unlockallcars reads "false".
            if (PlayerPrefs.GetString(GameEnum.Unlockallcars) == "false")
            {
                iTween.MoveTo(unlockcrasbtn.gameObject, iTween.Hash("x", -3.045, "time", 0.7f, "delay",0.2f, "easytype", iTween.EaseType.easeOutExpo));
            }

			// The strips go to the same heights MenuIn uses, so Fromlvlfail, which never calls
			// MenuIn, still gets them on screen.
			iTween.MoveTo(MenutopStrip.gameObject, iTween.Hash("y", 6.700, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(MenuDownstrip.gameObject, iTween.Hash("y", -0.758, "time", 0.4f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.MoveTo(MenuLB.gameObject, iTween.Hash("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Upgradeback.gameObject, iTween.Hash("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

			iTween.MoveTo(Cardetails.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Equip.gameObject, iTween.Hash("y", 0.228, "time",0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Nextcar.gameObject, iTween.Hash("y", 0.228, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Prevcar.gameObject, iTween.Hash("y", 0.228, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
		} 
	}
    /// <summary>
    /// Leaves the upgrade page for the tap state, not the menu. The music returns to Menuaudio at
    /// 0.4, TapPageActive is set and the upgrade controls slide off. Upgradepage and BlackCanvasBG
    /// stay enabled. MenuIn, which requires TapPageActive, is the route back to the menu and counts
    /// another visit.
    /// </summary>
    public void upgradeout(){
        if (Upgradeactive)
        {
            callButtonAnim(Upgradeback.gameObject);
            Popupsound();
            audioSource.clip = Menuaudio;
            audioSource.Play();
            audioSource.volume = 0.4f;
            TapPageActive=true;
            Upgradeactive =false;
			fromupgrade=false;

			iTween.MoveTo(Upgradeback.gameObject, iTween.Hash("y", 7.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Cardetails.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Equip.gameObject, iTween.Hash("y", -2.228, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Nextcar.gameObject, iTween.Hash("y", -2.228, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
			iTween.MoveTo(Prevcar.gameObject, iTween.Hash("y", -2.228, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.MoveTo(unlockcrasbtn.gameObject, iTween.Hash("x", -8.345, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
        }
    }


	/// <summary>
	/// Moves the upgrade controls to the same off-screen positions upgradeout uses, but changes no
	/// flags or music; Storein calls it and Storeout reverses it with upgradeshow.
	/// </summary>
	void upgradehide()
	{
		iTween.MoveTo(Upgradeback.gameObject, iTween.Hash("y", 7.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Cardetails.gameObject, iTween.Hash("y", -2.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Equip.gameObject, iTween.Hash("y", -2.228, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Nextcar.gameObject, iTween.Hash("y", -2.228, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Prevcar.gameObject, iTween.Hash("y", -2.228, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(unlockcrasbtn.gameObject, iTween.Hash("x", -8.345, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
	}

    /// <summary>
    /// Brings the upgrade controls back to the positions Upgradein uses. Unlike Upgradein, it
    /// slides the unlock-cars button in without checking Unlockallcars.
    /// </summary>
    void upgradeshow()
    {
		Menupage=false;
        iTween.MoveTo(Upgradeback.gameObject, iTween.Hash("y", 6.503, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Cardetails.gameObject, iTween.Hash("y", -0.478, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Equip.gameObject, iTween.Hash("y", 0.228, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Nextcar.gameObject, iTween.Hash("y", 0.228, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Prevcar.gameObject, iTween.Hash("y", 0.228, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(unlockcrasbtn.gameObject, iTween.Hash("x", -3.045, "time", 0.7f, "delay", 0.2f, "easytype", iTween.EaseType.easeOutExpo));


    }
    /// <summary>
    /// While Unlockallcars reads "false", records the origin page and, from the menu or upgrade
    /// page, opens the unlock popup. The origin flags are not cleared here but 0.5 s later by
    /// deactiveupgradeandmenu, so for that half second methods gated on those flags still pass
    /// their checks.
    /// </summary>
    public void Unlockcarsin(){

		if (PlayerPrefs.GetString(GameEnum.Unlockallcars) == "false") {

			if (MenuPageActive) {
				frommenu = true;
			}
			if (Upgradeactive) {
				fromupgrade = true;
			}
			callButtonAnim(unlockcarsbuy.gameObject);
			if (Upgradeactive || MenuPageActive) {
				Unlockcarsactive = true;
				unlockpage.enabled = true;

				BlackCanvasBG.enabled = true;

				BlackScreenBG.AlphaValue = 0.9f;
				BlackScreenBG.Alphatime = 0.4f;
				BlackScreenBG.AlphFade();
				Popupsound();
				Invoke ("deactiveupgradeandmenu", 0.5f);
				iTween.MoveTo (unlockcarsbg.gameObject, iTween.Hash ("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (unlockcarsbuy.gameObject, iTween.Hash ("y", 1.292, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.MoveTo (unlockcarsclose.gameObject, iTween.Hash ("y", 4.972, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

				iTween.ScaleFrom (unlockcarsbg.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (unlockcarsbuy.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom (unlockcarsclose.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));

			}
		}
    }
    /// <summary>
    /// Has no active-page check, so it runs on every call: it restores whichever origin markers are
    /// set, pops the close button, undims the backdrop and slides the panel up. Called with no
    /// marker set, it changes no page flag but still plays the sound and the fade.
    /// </summary>
    public void Unlockcarsout(){


        if (frommenu)
        {
            print("frommenu");
            MenuPageActive = true;
            frommenu = false;
        }

        if (fromupgrade)
        {
            print("fromupgrade");
            Upgradeactive = true;
            fromupgrade = false;
        }
        callButtonAnim(unlockcarsclose.gameObject);
        Unlockcarsactive = false;
        Popupsound();
        BlackScreenBG.AlphaValue = 0;
        BlackScreenBG.Alphatime = 0.4f;
        BlackScreenBG.AlphFade();

        iTween.MoveTo(unlockcarsbg.gameObject, iTween.Hash("y", 10.596, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
        iTween.MoveTo(unlockcarsbuy.gameObject, iTween.Hash("y", 8.943, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
        iTween.MoveTo(unlockcarsclose.gameObject, iTween.Hash("y", 12.622, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeInExpo));
    }
    #endregion
    #region Ratemepopup1
    /// <summary>
    /// Opens the first rate popup, only from the tap page, clearing TapPageActive at once. The
    /// Invoke 0.5 s later also clears MenuPageActive and Upgradeactive.
    /// </summary>
    public void Ratemepopup1in(){


        if (TapPageActive)
        {

            Rateactive = true;
            TapPageActive = false;
            Rateme1.enabled = true;
            BlackCanvasBG.enabled = true;

            BlackScreenBG.AlphaValue = 0.9f;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();
            Popupsound();
            Invoke("deactiveupgradeandmenu",0.5f);
            iTween.MoveTo(rateme1bg.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(ratesharebtn.gameObject, iTween.Hash("y", 1.85, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateusbtn.gameObject, iTween.Hash("y", 1.85, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme1close.gameObject, iTween.Hash("y", 4.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.ScaleFrom(rateme1bg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(ratesharebtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(rateusbtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(rateme1close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));

        }
    }
    /// <summary>
    /// Returns to the tap page and disables BlackCanvasBG in the same call that starts the 0.4 s
    /// fade. Rateactive is shared by all three rate popups, so any of the three close methods
    /// resets the flags, but each one moves only its own panel.
    /// </summary>
    public void Ratemepopup1out(){


        if (Rateactive)
        {
            TapPageActive = true;
            Rateactive = false;
            BlackCanvasBG.enabled = false;
            Popupsound();

            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();

            iTween.MoveTo(rateme1bg.gameObject, iTween.Hash("y", 10.946, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(ratesharebtn.gameObject, iTween.Hash("y", 8.9, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateusbtn.gameObject, iTween.Hash("y", 8.9, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme1close.gameObject, iTween.Hash("y", 12.3, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
           
        }
    }
    #endregion
    #region Ratemepopup2
    /// <summary>
    /// Same flow as the first rate popup, using the Rateme2 canvas and two buttons at height 1.35.
    /// </summary>
    public void Ratemepopup2in(){

        if (TapPageActive)
        {
            Rateactive = true;
            TapPageActive = false;
            Rateme2.enabled = true;
            BlackCanvasBG.enabled = true;

            BlackScreenBG.AlphaValue = 0.9f;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();
            Popupsound();
            Invoke("deactiveupgradeandmenu", 0.5f);
            iTween.MoveTo(rateme2bg.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme4btn.gameObject, iTween.Hash("y", 1.35, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme5btn.gameObject, iTween.Hash("y", 1.35, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme2close.gameObject, iTween.Hash("y", 4.9, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.ScaleFrom(rateme2bg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(rateme4btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(rateme5btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(rateme2close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));

        }
    }
    /// <summary>
    /// Mirror of Ratemepopup1out for the second panel's parts.
    /// </summary>
    public void Ratemepopup2out(){


        if (Rateactive)
        {
            TapPageActive = true;
            Rateactive = false;
            BlackCanvasBG.enabled = false;
            Popupsound();

            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();

            iTween.MoveTo(rateme2bg.gameObject, iTween.Hash("y", 10.946, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme4btn.gameObject, iTween.Hash("y", 8.9, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme5btn.gameObject, iTween.Hash("y", 8.9, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme2close.gameObject, iTween.Hash("y", 12.3, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

        }
            
    }
    #endregion
    #region Ratemepopup3
    /// <summary>
    /// Third rate popup, with a single action button and a close button; same tap-page rule and the
    /// same delayed flag clearing.
    /// </summary>
    public void Ratemepopup3in(){


        if (TapPageActive)
        {

            TapPageActive = false;
            Rateactive = true;

            Rateme3.enabled = true;
            BlackCanvasBG.enabled = true;
            Popupsound();

            BlackScreenBG.AlphaValue = 0.9f;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();
            Invoke("deactiveupgradeandmenu", 0.5f);
            iTween.MoveTo(rateme3bg.gameObject, iTween.Hash("y", 2.946, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme3btn.gameObject, iTween.Hash("y", 1.85, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(ratemeclose3btn.gameObject, iTween.Hash("y", 4.3, "time", 0.01f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

            iTween.ScaleFrom(rateme3bg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(rateme3btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.ScaleFrom(ratemeclose3btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 1f, "easytype", iTween.EaseType.easeOutExpo));

        }
    }
    /// <summary>
    /// Mirror of Ratemepopup1out for the third panel's parts.
    /// </summary>
    public void Ratemepopup3out(){


        if (Rateactive)
        {
            TapPageActive = true;
            Rateactive = false;
            BlackCanvasBG.enabled = false;
            Popupsound();

            BlackScreenBG.AlphaValue = 0;
            BlackScreenBG.Alphatime = 0.4f;
            BlackScreenBG.AlphFade();

            iTween.MoveTo(rateme3bg.gameObject, iTween.Hash("y", 10.946, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(rateme3btn.gameObject, iTween.Hash("y", 8.9, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(ratemeclose3btn.gameObject, iTween.Hash("y", 12.3, "time", 0.5f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));

        }
            
    }
    #endregion

    /// <summary>
    /// Puts the scene straight into the menu after a failed level, skipping the tap prompt and both
    /// reward badges. It lights the daily and offer icons by MenuIn's rules, then ends in
    /// Upgradein, which needs the MenuPageActive set above and so lands on the upgrade page.
    /// Menucount is called only once, by Upgradein.
    /// </summary>
    public void Fromlvlfail()
    {
        MenuPageActive = true;
        TapPage.enabled = false;
        MenuPage.enabled = true;

        frommenu = false;
        Menusign2500.SetActive(false);
        Menurate2500.SetActive(false);

        // Only the free-coins, store and coin-text items are moved here; the bottom menu row is
        // not brought on screen, and Upgradein shows its own controls at that row's height
        // instead.
        iTween.MoveTo(Menufreecoins.gameObject, iTween.Hash("y", 6.561, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(MenuStore.gameObject, iTween.Hash("y", 6.499, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.MoveTo(Menucointext.gameObject, iTween.Hash("y", 6.499, "time", 0.7f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));


        if (PlayerPrefs.GetInt(GameEnum.DailyBonus) < 7)
        {
            Dailybonusfade.AlphaValue = 1;
            Dailybonusfade.Alphatime = 0.4f;
            Dailybonusfade.AlphFade();
        }

        print(PlayerPrefs.GetInt(GameEnum.offercounts));
        if (PlayerPrefs.GetInt(GameEnum.offercounts) < 3)
        {
            Offerfade.AlphaValue = 1;
            Offerfade.Alphatime = 0.4f;
            Offerfade.AlphFade();
        }
        Debug.Log("Menu Ad");
		Upgradein();
    }

    /// <summary>
    /// Grants the one-time rate reward. With Rateme "false" and 3000 coins, Rateme becomes "true"
    /// and the total 5500. Because the second check then sees "true", the rate icon fades to 0.3
    /// and the badge hides in the same call. A repeat call only repeats the fade, and a Rateme
    /// value other than "false" or "true" changes nothing.
    /// </summary>
    public void Ratemeout()
    {
        if (PlayerPrefs.GetString(GameEnum.Rateme) == "false")
        {
            PlayerPrefs.SetString(GameEnum.Rateme, "true");
            TotalCoins = PlayerPrefs.GetInt(GameEnum.TotalCoins) + 2500;
            PlayerPrefs.SetInt(GameEnum.TotalCoins, TotalCoins);
			Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
        }
        if (PlayerPrefs.GetString(GameEnum.Rateme) == "true")
        {
            Ratefade.AlphaValue = 0.3f;
            Ratefade.Alphatime = 0.6f;
            Ratefade.AlphFade();
            Menurate2500.SetActive(false);
        }
    }

    /// <summary>
    /// Increments the menucount preference and wraps it: a stored 5 becomes 6, is printed, and is
    /// then reset to 0. Starting from 0 to 5, the stored value stays within 0 to 5; a value already
    /// above 6 keeps growing, since only exactly 6 resets.
    /// </summary>
    public void Menucount(){
		menucounts = PlayerPrefs.GetInt(GameEnum.menucount);
		menucounts++;
		PlayerPrefs.SetInt(GameEnum.menucount,menucounts);
		print(PlayerPrefs.GetInt(GameEnum.menucount)+" mcount....");
		if (PlayerPrefs.GetInt(GameEnum.menucount) == 6) {
			PlayerPrefs.SetInt(GameEnum.menucount, 0);
		}
    }
	/// <summary>
	/// Hides the menu rows, then calls Offerzonein; Offerzoneout brings the rows back through
	/// menushow when frommenu is set. If the offer limit of 3 has been reached, Offerzonein does
	/// nothing and the rows stay hidden.
	/// </summary>
	void openoffer()
	{
		menuhide();
		Offerzonein();
	}

	/// <summary>
	/// Opens the first rate popup only when appopencount is exactly 3 and Rateme reads "false", and
	/// Ratemepopup1in still requires the tap page; at any other count nothing happens.
	/// </summary>
	public void Ratemepopup()
	{
		print("----rate");
		if (PlayerPrefs.GetInt(GameEnum.appopencount) == 3 && PlayerPrefs.GetString(GameEnum.Rateme) == "false") {
			Ratemepopup1in();
		}
	}
	/// <summary>
	/// Invoke target used by the unlock and rate popups; it clears both page flags half a second
	/// after the popup opens.
	/// </summary>
	void deactiveupgradeandmenu()
	{
		Upgradeactive =false;
		MenuPageActive=false;
	}


	/// <summary>
	/// Plays the button clip as a one-shot at 0.7 volume scale, then sets the shared source's
	/// volume to 0.1, which applies to the menu music on that source as well.
	/// </summary>
	void buttonsound()
	{
		Popaudio.PlayOneShot(Buttonaudio,0.7f);
		Popaudio.volume = 0.1f;
	}
	/// <summary>
	/// PlayOneShot layers the popup clip over the music at 0.7 volume scale without replacing the
	/// source's clip.
	/// </summary>
	void Popupsound()
	{
		Popaudio.PlayOneShot(Popupaudio,0.7f);
	}
}
