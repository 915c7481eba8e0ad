/*
 * Drives the in-game pause menu, the stage-select popup and three rating popups. Start registers
 * the static instance, hides the pause canvas and fades the pause button, and in tutorial mode
 * with Menu.mee.Stagepopup set it also shows the stage canvas. Pausing sets Time.timeScale to 0
 * and turns off steering on RCCCarControllerV2.mee. Resuming restores both, and the home and reset
 * buttons set timeScale back to 1. Scene changes store the destination in the static
 * startapp.LoadLevel and then open the Loading scene. Every popup method plays its click through
 * Popupsound, which needs Citylevels.mee to exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class pause : MonoBehaviour {
    /// <summary>
    /// Set in Start, so it points to the most recently started instance and stays null until then.
    /// </summary>
    public static pause mee;
    public Canvas pausepage,Stagepage,Rateme1,Rateme2,Rateme3;
    public GameObject PauseBTN, pausebg, pauseclose, pausehigh, pausemid, pauselow, pausesoundon, pausesoundoff, pausehome, pausemg, pauseshare, pausereset, StageBg , Stagenumbg, Nextlvl, Prevlvl, Playgame, ratemeobject, rateme1bg, ratesharebtn, rateusbtn, rateme1close, rateme2bg, rateme4btn, rateme5btn, rateme2close, rateme3bg, rateme3btn, ratemeclose3btn;
    public Text Stagelabel;
    /// <summary>
    /// Highest reached level, read from the levelnumber pref only when the stage popup opens;
    /// otherwise it stays 0. NextLvl and PrevLvl clamp against it.
    /// </summary>
    private int templvlnum;
    private AlphaScript nextfade, prevfade,Pausebtnfade;

    void Start()
    {
        ImageSpriteChangelvlcomplete.myScript.StartCheck ();
        ratemeobject.SetActive (false);
        mee = this;
        pausepage.enabled = false;

        nextfade = Nextlvl.GetComponent<AlphaScript>();
        prevfade = Prevlvl.GetComponent<AlphaScript>();
        Pausebtnfade = PauseBTN.GetComponent<AlphaScript>();
       

        // The pref is compared as a string, so any value other than "true", including a missing
        // key, takes the else branch.
        if (PlayerPrefs.GetString(GameEnum.tutorialmode) == "true")
        {
            Pausebtnfade.AlphaValue = (0.5f);
            Pausebtnfade.Alphatime = (0.6f);
            Pausebtnfade.AlphFade();
        if(Menu.mee.Stagepopup)
        {
        templvlnum = PlayerPrefs.GetInt(GameEnum.levelnumber);
        Stagepage.enabled = true;
        Stagelabel.text = "PARKING  " + Menu.mee.currentlevel;
        // Example: with currentlevel 5 and a saved levelnumber of 5 there is nothing further to
        // pick, so Next is dimmed to 0.2.
        if (Menu.mee.currentlevel == templvlnum)
        {
            nextfade.AlphaValue = (0.2f);
            nextfade.Alphatime = (0.6f);
            nextfade.AlphFade();
        }

        }
        }
        else
        {
            Pausebtnfade.AlphaValue = (0.2f);
            Pausebtnfade.Alphatime = (0.4f);
            Pausebtnfade.AlphFade();
        }

    }

    void Update()
    {
           
    }

    /// <summary>
    /// Opens the game's store page.
    /// </summary>
    public void Ratemelink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.driving.parking.game");
    }

    public void pausein()
    {
        // Pause is ignored unless tutorial mode is "true" and the stage popup is closed.
        if (PlayerPrefs.GetString(GameEnum.tutorialmode) == "true" && Menu.mee.Stagepopup==false)
        {
            Popupsound();
            pausepage.enabled = true;
            // A timeScale of 0 freezes scaled time and physics until pauseout or a scene button
            // restores it.
            Time.timeScale = 0;
            RCCCarControllerV2.mee.steeringWheelControl = false;
        }

    }

    public void pauseout()
    {
        Popupsound();
        pausepage.enabled = false;
        Time.timeScale = 1;
        RCCCarControllerV2.mee.steeringWheelControl = true;

    }

    public void PauseHome()
    {
        // Time.timeScale is global and survives scene loads, so it is reset before leaving a
        // paused game.
        Time.timeScale = 1;
        Levelcomplete.fromlvlfail = false;
        Levelcomplete.fromgame = true;
        startapp.LoadLevel = "Menu";
        Application.LoadLevel("Loading");
    }

    public void Pausereset()
    {
        Time.timeScale = 1;
        startapp.LoadLevel = "CityGame";
        Application.LoadLevel("Loading");
    }

    public void NextLvl()
    {
        // The first block advances only below the cap. The second block runs regardless, so
        // reaching the cap dims Next. Example: with templvlnum 3, currentlevel goes from 2 to 3,
        // Prev becomes fully visible and Next drops to 0.3.
        if (Menu.mee.currentlevel != templvlnum)
        {
            Menu.mee.currentlevel++ ;
            Stagelabel.text = "PARKING  " + Menu.mee.currentlevel;
            prevfade.AlphaValue = (1f);
            prevfade.Alphatime = (0.4f);
            prevfade.AlphFade();
            

        }
        if (Menu.mee.currentlevel == templvlnum)
        {
            nextfade.AlphaValue = (0.3f);
            nextfade.Alphatime = (0.4f);
            nextfade.AlphFade();
        }

    }
    public void PrevLvl()
    {
        // The floor is 1. Example: going from 2 to 1 with templvlnum 3 shows Next at full alpha
        // and dims Prev to 0.3.
        if (Menu.mee.currentlevel > 1)
        {
            Menu.mee.currentlevel--;
            Stagelabel.text = "PARKING  " + Menu.mee.currentlevel;
        }
        if (Menu.mee.currentlevel < templvlnum)
        {
            nextfade.AlphaValue = (1f);
            nextfade.Alphatime = (0.4f);
            nextfade.AlphFade();
        }
        if (Menu.mee.currentlevel == 1)
        {
            prevfade.AlphaValue = (0.3f);
            prevfade.Alphatime = (0.4f);
            prevfade.AlphFade();
        }

    }
    public void PlayGame()
    {
        // Clearing the flag lets pausein work again. It also keeps the stage popup from reopening
        // when CityGame starts. CityGame is loaded directly, without the Loading scene.
        Menu.mee.Stagepopup = false;
        Application.LoadLevel("CityGame");
    }

    /// <summary>
    /// Each rating popup shows the shared ratemeobject, enables its own canvas, disables steering
    /// and scales its parts in from zero in stages. The background starts at 0.1s, the buttons at
    /// 0.8s and the close button at 2s, so closing becomes possible last.
    /// </summary>
    public void Ratemepopup1in()
    {
        Popupsound();
        ratemeobject.SetActive(true);
        Rateme1.enabled = true;
        RCCCarControllerV2.mee.steeringWheelControl = false;
        iTween.ScaleFrom(rateme1bg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(ratesharebtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(rateusbtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(rateme1close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
    }
    /// <summary>
    /// Closing brings back the level-complete panel owned by Parking.mee and hides the shared
    /// rating object.
    /// </summary>
    public void Ratemepopup1out()
    {
        Popupsound();
        Parking.mee.lvlcomplete.SetActive(true);
        ratemeobject.SetActive(false);
    }
    /// <summary>
    /// Same staged sequence as the first popup, using the second popup's pair of buttons.
    /// </summary>
    public void Ratemepopup2in()
    {
        Popupsound();
        ratemeobject.SetActive(true);
        RCCCarControllerV2.mee.steeringWheelControl = false;
        Rateme2.enabled = true;
        iTween.ScaleFrom(rateme2bg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(rateme4btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(rateme5btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(rateme2close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
    }

    public void Ratemepopup2out()
    {
        Popupsound();
        Parking.mee.lvlcomplete.SetActive(true);
        ratemeobject.SetActive(false);
    }
    /// <summary>
    /// Third variant with a single action button besides close.
    /// </summary>
    public void Ratemepopup3in()
    {
        Popupsound();
        ratemeobject.SetActive(true);
        RCCCarControllerV2.mee.steeringWheelControl = false;
        Rateme3.enabled = true;
        iTween.ScaleFrom(rateme3bg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(rateme3btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0.8f, "easytype", iTween.EaseType.easeOutExpo));
        iTween.ScaleFrom(ratemeclose3btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 2f, "easytype", iTween.EaseType.easeOutExpo));
    }
    public void Ratemepopup3out()
    {
        Popupsound();
        Parking.mee.lvlcomplete.SetActive(true);
        ratemeobject.SetActive(false);
    }

    /// <summary>
    /// Plays at 0.7 volume as a one-shot, so overlapping clicks do not cut each other off.
    /// </summary>
    private void Popupsound()
    {
        Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Popupaudio, 0.7f);
    }
    // ----------------- OTHER STUFF ----------------------------

    public void MoreGames()
    {
        GameConfigs.mee.ShowMoreGames();
        Debug.Log("More Games");

    }
    public void ShareLink()
    {
        // Opens a web share dialog that links to the game's store page.
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.driving.parking.game");
    }

}
