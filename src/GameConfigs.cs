/*
 * Keeps one persistent instance that drives startup and ad display. On start it schedules an
 * interstitial request after one second and a load of the "start" scene after two, flags a first
 * launch in PlayerPrefs, then downloads a remote XML config. Parsing stores the menu ad image path
 * and a static click link that ImageLoader reads, plus the underscore-split values of this game's
 * node. showOurAd and ShowAd gate ads on network state, the NoAdsBuy flag and the first-launch
 * flag.
 */
using UnityEngine;
using System.Collections;

using System.Xml;

using Prime31;

public	class GameConfigs : MonoBehaviour {


	public	static GameConfigs	mee;

	public	static	bool	LoadedNextScene	=false;
	
	void Awake () {
		mee = this;
		// Survives the switch to the start scene so the download and pending Invokes keep running.
		DontDestroyOnLoad(gameObject);
	}
  public	string	xmlPaths3	="http://menuads.example/MenuAds/SampleStudio/MenuAdForAll_Android.xml";
		
		public	int	gameXML_ID =6;
		
		private string	menuAdImgPath	=string.Empty;
		
		public	static	string	menuAdClickLink	=string.Empty;
		
		
		private	bool	needMenuAd	=false;
		
		private	string[]	MenuAdValue;
		
		private	int	ourad	=0;
		

		IEnumerator Start () {
			
			
			Invoke("RequestAdmob", 1);
			
			Invoke("LoadMenu", 2);
			
		if(!PlayerPrefs.HasKey("isFirstTime"))
		{

		PlayerPrefs.SetInt("isFirstTime",1);

     }
		WWW www = new WWW  (xmlPaths3);  
		
			yield return www;    
		if (www.error == null)
			xmlparseNSetData(www.text);            
		else
			Debug.Log("Unity XMl S3 ERROR111: "+www.error);  
		}
		
		
		public	XmlDocument	xmlDoc;		//XML parsing variables
		
		void xmlparseNSetData(string wwwtext)
		{
		
			Debug.Log("need menu addddd"+needMenuAd);
			
			Debug.Log("link.. "+wwwtext);
			
			xmlDoc	=	new	XmlDocument();
		  // Stops the parser from fetching external resources the document refers to.
		  xmlDoc.XmlResolver	=	null;
		  xmlDoc.LoadXml(wwwtext);
		    	
		    XmlNode	menuNode	=	xmlDoc.SelectNodes("gameconfigs/mpad")[0];
			
			if(menuNode.Attributes.GetNamedItem("need").Value=="true")
			{
				   
				if(ImageLoader.mee.isPortraitGame)
				{
					menuAdImgPath	=	menuNode.Attributes.GetNamedItem("portrait").Value;
			 
				}
				else
				{
					
					menuAdImgPath	=	menuNode.Attributes.GetNamedItem("landscape").Value;
			  
				}
				needMenuAd	=true;
			
		     menuAdClickLink	=	menuNode.Attributes.GetNamedItem("linkto").Value;
	
			 print("menu link to "+menuAdClickLink);
	
			}
			print("menu link to a ");
			
			// With gameXML_ID 6 this selects the first gameconfigs/g6 node.
			XmlNode	gameNode	=	xmlDoc.SelectNodes("gameconfigs/g"+gameXML_ID)[0];
			
			MenuAdValue	=	gameNode.Attributes.GetNamedItem("st").Value.Split('_');		
		if(!needMenuAd)
		{
			Debug.Log("Loading here");
			Invoke("loadmenusomedelay",2f);
		}
		
		}
		
		
		void RequestAdmob()
		{
			
		
			
			if(	PlayerPrefs.GetInt("NoAdsBuy")!=1)
			{
				
				
		    	AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	
			}
			
		}
		public	void	showOurAd()
		{
			
			
			if(	Application.internetReachability != NetworkReachability.NotReachable)
			{
				if(	PlayerPrefs.GetInt("NoAdsBuy")!=1)
				{
				
				
					// Counter gives every third call the ad: call one loads it and sets 2, calls
					// two and three count down to 0, and call four loads again.
					if(ourad==0)
					{
						ourad=2;
				
						if(MenuAdValue!=null)
							ImageLoader.mee.loadImageForMenuAd(MenuAdValue[0],menuAdImgPath);
					}
					else
						ourad-=1;
				}
				
			}
			
			
		}
	  
	   public void ShowAd()
	   {
		
		// Start sets this key to 1 on first launch, so that session shows nothing here; setting it
		// to 2 below lets later calls show ads.
		if(	PlayerPrefs.GetInt("isFirstTime")!=1)
		{
			if(	PlayerPrefs.GetInt("NoAdsBuy")!=1)
			{
				
				
				if(AdMobAndroid.isInterstitalReady())
				{
					AdMobAndroid.displayInterstital();
					Invoke("RequestAdmob",60);
				}
				else
					UnityEngine.Advertisements.Advertisement.Show();
		   }
		}
				
		 PlayerPrefs.SetInt("isFirstTime",2);
	   }

    public void ShowMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
 
	void LoadMenu () {

		Application.LoadLevel("start");
	}
}
