using UnityEngine;

using System.Collections;


/// <summary>
/// Downloads a full-screen menu ad image, draws a close button over it, and opens
/// GameConfigs.menuAdClickLink when the image is tapped. loadImageForMenuAd enables the component
/// and starts LoadImage, which builds a GUITexture object; OnGUI and Update act only while that
/// object exists. Closing or tapping destroys it and disables the component, which stops Update and
/// OnGUI until the next load.
/// </summary>
public class ImageLoader : MonoBehaviour {


	public	static ImageLoader	mee;
	
	
	private GameObject	menuImg;

	public	bool	isPortraitGame	=false;
	
	public	GUIStyle	closeBtn;
	
	public	bool	closeButtonIsLeftSide	=false;
	
	
	[HideInInspector]		public	AsyncOperation	AsyncOperationObj	=null;		//start immediately

	Vector3	progressBarLocalScale;
	
	WWW	www2;
	
	private	bool	isShowingMenuAd	=false;
	
	
	
	
	
	
	void Awake()
	{
	}
	
	public	void	loadImageForMenuAd(string menuAdVal,string imageToLoad)
	{
		// Re-enables Update and OnGUI, which a previous close or tap switched off.
		enabled	=	true;
		
			int ifNeedMenuAd;
		
		// A value that fails to parse leaves 0, so the download is skipped; paths of two
		// characters or fewer are skipped too.
		int.TryParse(menuAdVal,out ifNeedMenuAd);
		
		if(ifNeedMenuAd==1 && imageToLoad!=null && imageToLoad.Length>2)
			StartCoroutine(LoadImage(imageToLoad));
		

	}
	
	
	   	IEnumerator LoadImage(string imageToLoad) 
		{
			isShowingMenuAd	=	true;
			
			www2 = new WWW(imageToLoad);
            
			
            yield return www2;

            if (www2.error == null)
            {
					
				menuImg	=	new GameObject();
		
				menuImg.AddComponent<GUITexture>();

					// Zero scale makes pixelInset alone set the size, here the whole screen in
					// pixels.
					menuImg.transform.localScale	=	Vector3.zero;
					
					menuImg.GetComponent<GUITexture>().pixelInset	=	new Rect(0,0,Screen.width,Screen.height);
					
					menuImg.transform.position = new Vector3(0,0,11f);
				
				      menuImg.GetComponent<GUITexture>().texture	=	www2.texture;
					  
            }

	
		
	}

	

	// Use this for initialization
	void Start () {
		mee	=	this;
		
		if(closeBtn==null || closeBtn.normal.background == null)
		{
		
		Debug.LogWarning("Hello...Pls add Close button image to the CloseBtn style in ImageLoader.cs");
		}
	}
	
	
	
	void	OnGUI()
	{
		
		if(menuImg != null)
		{
				
				if(!closeButtonIsLeftSide)
				{
				
			// On a 1200-pixel-wide screen this is an 80-pixel square at x 1100, ten pixels from
			// the top.
			if(GUI.Button(new Rect(Screen.width-Screen.width/12,10,Screen.width/15,Screen.width/15),string.Empty,closeBtn))
			{
				
				menuClickFun();
			}
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width/12,10,Screen.width/15,Screen.width/15),string.Empty,closeBtn))
			{
				
				menuClickFun();
			}
				}
			
		}
	}
	
	void	menuClickFun()
	{
		
		Destroy(menuImg);
		
			enabled	=	false;
	}
	
	 void Update()
    {
 
        if (Input.GetMouseButtonUp(0))
        {
			
				MovementControl(Input.mousePosition);
			
		}
			
			
			
	}
	
	 void MovementControl(Vector2 position)
    {
				Debug.Log("printing in moment control");
		    if (menuImg && menuImg.GetComponent<GUITexture>())
            {
                if (menuImg.GetComponent<GUITexture>().GetScreenRect().Contains(position))
                {
                    // With no usable link the image is removed but the component stays enabled.
                    if(GameConfigs.menuAdClickLink.Length>2)
					{
						enabled	=	false;
                
						Destroy(menuImg);
                
						if(GameConfigs.menuAdClickLink.Contains("referrer"))
							Application.OpenURL(GameConfigs.menuAdClickLink);
						else
						Application.OpenURL(GameConfigs.menuAdClickLink);
						
					}
					else
					{
						print("no link with menu page add.");
							Destroy(menuImg);	
					}
                }
            }
	}
	


    
}
