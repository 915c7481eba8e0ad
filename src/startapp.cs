/*
 * Runs at launch to pick the first scene and seed saved settings. The tutorialmode pref decides
 * between going straight into CityGame and opening the Menu. After that, every missing PlayerPrefs
 * key is filled with a default, and the app-open counter is updated from the dayover flag. The
 * scene load requested at the top does not take effect before the rest of Start finishes, so all
 * the pref writes below still happen.
 */
using UnityEngine;
public class startapp : MonoBehaviour {
	
	/// <summary>
	/// Destination scene name shared with other scripts; pause assigns it before opening the
	/// Loading scene.
	/// </summary>
	public static string LoadLevel;
	/// <summary>
	/// Cleared on every launch.
	/// </summary>
	public static bool frommenuscene;
	
	void Start()
	{ 
   
        // Keeps the screen awake during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
		frommenuscene=false;
		
		// On first launch the key is created as "false", so a new player is sent into CityGame at
		// level 1.
		if(!PlayerPrefs.HasKey(GameEnum.tutorialmode))
    	{
			PlayerPrefs.SetString(GameEnum.tutorialmode,"false");
		}
		if(PlayerPrefs.GetString(GameEnum.tutorialmode)=="false") 
		{	
			Application.LoadLevel("Loading");
			// Assigned after the load call, which still works because the scene switch is deferred
			// until Start has returned.
			LoadLevel="CityGame";
			// These resets run on every launch while tutorialmode is "false", not only the first
			// one.
			PlayerPrefs.SetInt(GameEnum.levelnumber,1);
			PlayerPrefs.SetInt(GameEnum.vehiclenumber,1);
			
		}
		else
		{
		Application.LoadLevel("Menu");
		print( PlayerPrefs.GetInt(GameEnum.levelnumber));
		
		}

        // Each default is written only when its key is absent, so saved progress is kept. Car 1
        // starts unlocked, the other cars start locked, and the player starts with 500 coins.
        if (!PlayerPrefs.HasKey(GameEnum.googlesigninpop))
        {
            PlayerPrefs.SetString(GameEnum.googlesigninpop, "false");
        }
        	if(!PlayerPrefs.HasKey(GameEnum.Unlockcar1)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar1,"true");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar2)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar2,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar3)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar3,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar4)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar4,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar5)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar5,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar6)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar6,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar7)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar7,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar8)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar8,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar9)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar9,"false");}

			if(!PlayerPrefs.HasKey(GameEnum.Unlockcar10)){
 			PlayerPrefs.SetString(GameEnum.Unlockcar10,"false");}
			
			if(!PlayerPrefs.HasKey(GameEnum.TotalCoins)){
 			PlayerPrefs.SetInt(GameEnum.TotalCoins,500);}
			
			// Only matters for the Menu path, since the CityGame path has already set the level to
			// 1.
			if(!PlayerPrefs.HasKey(GameEnum.levelnumber)){
 			PlayerPrefs.SetInt(GameEnum.levelnumber,1);}
			
			if(!PlayerPrefs.HasKey(GameEnum.TopSpeed)){
 			PlayerPrefs.SetFloat(GameEnum.TopSpeed,0);}
            
            if (!PlayerPrefs.HasKey(GameEnum.Rateme))
            {
                PlayerPrefs.SetString(GameEnum.Rateme, "false");
            }

            if (!PlayerPrefs.HasKey(GameEnum.menucount))
            {
                PlayerPrefs.SetInt(GameEnum.menucount, 0);
            }

            if (!PlayerPrefs.HasKey(GameEnum.appopencount))
            {
                PlayerPrefs.SetInt(GameEnum.appopencount, 0);
            }
            
            if (!PlayerPrefs.HasKey(GameEnum.FBShare))
            {
                PlayerPrefs.SetString(GameEnum.FBShare, "false");
            }

            if (!PlayerPrefs.HasKey(GameEnum.Youtube))
            {
                PlayerPrefs.SetString(GameEnum.Youtube, "false");
            }

            if (!PlayerPrefs.HasKey(GameEnum.Googlepluse))
            {
                PlayerPrefs.SetString(GameEnum.Googlepluse, "false");
            }

            if (!PlayerPrefs.HasKey(GameEnum.GDown))
            {
                PlayerPrefs.SetString(GameEnum.GDown, "false");
            }
			
			if(!PlayerPrefs.HasKey(GameEnum.DailyBonus))
			 {
 			PlayerPrefs.SetInt(GameEnum.DailyBonus,1);}
			
			if(!PlayerPrefs.HasKey(GameEnum.offercounts))
			 {
 			PlayerPrefs.SetInt(GameEnum.offercounts,1);}
			
		
			
			if (!PlayerPrefs.HasKey(GameEnum.Unlockallcars))
            {
                PlayerPrefs.SetString(GameEnum.Unlockallcars, "false");
            }
			
			// The presence of timestart gates four timer keys that are created together. Because
			// dayover starts at 1, the first launch sets the open count to 1.
			if(!PlayerPrefs.HasKey("timestart")){
			PlayerPrefs.SetInt("dayover",1);
			PlayerPrefs.SetInt("timestart",0);
			PlayerPrefs.SetInt("eventIndex",0);
			PlayerPrefs.SetInt("timmerStartIndex",0);	
			}
            
			// Written unconditionally, so the rating flag is "false" after every launch, whatever
			// was saved.
			PlayerPrefs.SetString(GameEnum.Rateme, "false");
			
		// When dayover is 1 the counter restarts at 1; otherwise it goes up by one, for example
		// from 3 to 4.
		if(PlayerPrefs.GetInt("dayover")==1)
			{
				PlayerPrefs.SetInt(GameEnum.appopencount,1);
			}
			else 
			{
				PlayerPrefs.SetInt(GameEnum.appopencount,PlayerPrefs.GetInt(GameEnum.appopencount)+1);	
			}

		if(!PlayerPrefs.HasKey(GameEnum.Quality))
		 {
			// Default quality index is 2.
			PlayerPrefs.SetInt(GameEnum.Quality,2);}

		if(!PlayerPrefs.HasKey(GameEnum.Soundon))
		 {
			PlayerPrefs.SetString(GameEnum.Soundon, "true");}
		if(!PlayerPrefs.HasKey(GameEnum.TotalAllCoins))
		 {
			PlayerPrefs.SetInt(GameEnum.TotalAllCoins,0);}




        // Written unconditionally, so the value seeded earlier is always replaced with "false".
        PlayerPrefs.SetString(GameEnum.googlesigninpop, "false");
    }

    void Update()
    {
       
    }
  
}
