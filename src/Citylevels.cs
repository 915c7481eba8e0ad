/*
 * Sets up a city parking level when the scene starts. It plays the in-game music, hides all
 * fifteen per-level prop groups and, when arriving from the menu, shows CitySet1 for levels below
 * 11 and CitySet2 for the rest. A moment later, Parkingplaces reads Menu.mee.currentlevel and the
 * tutorialmode preference. It then moves the parking set to that level's marker object, places and
 * textures the two ground markers for levels 1 to 10, and re-enables the matching prop group.
 */
using UnityEngine;

public class Citylevels : MonoBehaviour
{
	
	public AudioClip Ingameaudio;
	public AudioClip Crashaudio;
	public AudioClip Hintaudio;
	public AudioClip Popupaudio;
	public AudioClip LvlFailaudio;
	public AudioClip LvlCompleteaudio;
	
	/// <summary>
	/// Assigned in Start, so it holds the most recently started instance.
	/// </summary>
	public static Citylevels mee;
	public GameObject CitySet1;
	public GameObject CitySet2;
	public GameObject parkingset;
	public GameObject parkingroot1;
	public GameObject parkingroot2;
	/// <summary>
	/// Marker objects whose positions say where the parking set goes; level N uses parkingposs N,
	/// for N from 1 to 15.
	/// </summary>
	public GameObject parkingposs1;
	public GameObject parkingposs2;
	public GameObject parkingposs3;
	public GameObject parkingposs4;
	public GameObject parkingposs5;
	public GameObject parkingposs6;
	public GameObject parkingposs7;
	public GameObject parkingposs8;
	public GameObject parkingposs9;
	public GameObject parkingposs10;
	public GameObject parkingposs11;
	public GameObject parkingposs12;
	public GameObject parkingposs13;
	public GameObject parkingposs14;
	public GameObject parkingposs15;
	/// <summary>
	/// One prop group per level. Start hides all of them, and Parkingplaces turns on only the group
	/// for the layout it applies.
	/// </summary>
	public GameObject level1props;
	public GameObject level2props;
	public GameObject level3props;
	public GameObject level4props;
	public GameObject level5props;
	public GameObject level6props;
	public GameObject level7props;
	public GameObject level8props;
	public GameObject level9props;
	public GameObject level10props;
	public GameObject level11props;
	public GameObject level12props;
	public GameObject level13props;
	public GameObject level14props;
	public GameObject level15props;
	/// <summary>
	/// Filled in Start from this object's AudioSource, replacing whatever the Inspector assigned.
	/// </summary>
	public AudioSource audioSource;
	void Start()
	{
		mee = this;
		audioSource = GetComponent<AudioSource>();      
		// Delayed by 0.01 s so that Parkingplaces runs after Start returns. If it ran first, the
		// SetActive(false) calls below would hide the prop group it had just enabled.
		Invoke ("Parkingplaces", 0.01f);


		level1props.SetActive (false);
		level2props.SetActive (false);
		level3props.SetActive (false);
		level4props.SetActive (false);
		level5props.SetActive (false);
		level6props.SetActive (false);
		level7props.SetActive (false);
		level8props.SetActive (false);
		level9props.SetActive (false);
		level10props.SetActive (false);
		level11props.SetActive (false);
		level12props.SetActive (false);
		level13props.SetActive (false);
		level14props.SetActive (false);
		level15props.SetActive (false);
		
		audioSource.clip = Ingameaudio;
		audioSource.Play ();
		audioSource.volume = 0.9f;

		// Only when coming from the menu. Example: currentlevel 10 shows CitySet1, while 11
		// through 15 show CitySet2. Otherwise both sets keep their scene state here, and
		// Parkingplaces activates CitySet1.
		if (startapp.frommenuscene) {
			if (Menu.mee.currentlevel < 11) {
				CitySet1.SetActive (true);
				CitySet2.SetActive (false);
			} else {
				CitySet1.SetActive (false);
				CitySet2.SetActive (true);
			}
		}
	}
	void Update()
	{
	}
	
	/// <summary>
	/// Runs once, through Invoke from Start. The two top-level conditions never hold together: the
	/// first needs tutorialmode "false" or a scene not entered from the menu, and the second needs
	/// tutorialmode "true" and entry from the menu. When entered from the menu with tutorialmode
	/// holding any other string, neither block runs, and no layout or props are applied.
	/// </summary>
	public void Parkingplaces()
	{
		if (PlayerPrefs.GetString(GameEnum.tutorialmode) == "false" || startapp.frommenuscene == false) 
		{
			// Applies the same layout as level 1 in the per-level block, and also forces CitySet1
			// on. Within this class, this is the only place that activates a city set when the
			// scene is not entered from the menu.
			CitySet1.SetActive (true);
				parkingset.transform.position = parkingposs1.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (976.5f, -0.22f, 494.4f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, 90, 0);
				// Textures are loaded by name from a Resources folder each time this runs. If a
				// name is not found, the material gets no texture.
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot1", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkrootempty", typeof(Texture2D)) as Texture;

				level1props.SetActive (true);
		}
	
		// Each level below places parkingset on its own marker with a fixed yaw. Levels 1 to 10
		// also position and texture parkingroot1 and parkingroot2 using hard-coded world
		// coordinates.
		if (PlayerPrefs.GetString (GameEnum.tutorialmode) == "true" && startapp.frommenuscene) 
		{
			print(Menu.mee.currentlevel);
			// Levels 1, 2, 4 and 5 use one marker: parkingroot1 is placed, while parkingroot2 gets
			// the parkrootempty texture and is not moved.
			if (Menu.mee.currentlevel == 1) {
				parkingset.transform.position = parkingposs1.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (976.5f, -0.22f, 494.4f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, 90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot1", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkrootempty", typeof(Texture2D)) as Texture;
				level1props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 2) {
				print(Menu.mee.currentvehicle);
				parkingset.transform.position = parkingposs2.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (976.5f, -0.22f, 494.4f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, 90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot2", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkrootempty", typeof(Texture2D)) as Texture;
				level2props.SetActive (true);
			}
			// Levels 3 and 6 turn the set to a yaw of 270 and place both markers, with parkroot3
			// on the first and parkroot4 on the second at the same spot.
			if (Menu.mee.currentlevel == 3) {
				parkingset.transform.position = parkingposs3.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 270, 0);
				parkingroot1.transform.position = new Vector3 (976.5f, -0.22f, 494.4f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, 90, 0);
				parkingroot2.transform.position = new Vector3 (977.72f, -0.19f, 504);
				parkingroot2.transform.rotation = Quaternion.Euler (-90, 90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot3", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot4", typeof(Texture2D)) as Texture;
				level3props.SetActive (true);
			}
			// Levels 4 and 5 turn parkingroot1 to a yaw of -90 at x 973.5 instead of 90 at x
			// 976.5.
			if (Menu.mee.currentlevel == 4) {
				parkingset.transform.position = parkingposs4.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (973.5f, -0.22f, 495.5f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, -90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot1", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkrootempty", typeof(Texture2D)) as Texture;
				level4props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 5) {
				parkingset.transform.position = parkingposs5.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (973.5f, -0.22f, 495.5f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, -90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot2", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkrootempty", typeof(Texture2D)) as Texture;
				level5props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 6) {
				parkingset.transform.position = parkingposs6.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 270, 0);
				parkingroot1.transform.position = new Vector3 (974.5f, -0.22f, 495.5f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, -90, 0);
				parkingroot2.transform.position = new Vector3 (977.72f, -0.19f, 504);
				parkingroot2.transform.rotation = Quaternion.Euler (-90, 90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot3", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot4", typeof(Texture2D)) as Texture;
				level6props.SetActive (true);
			}
			// Levels 7 to 10 move both markers to level-specific spots. Some use yaws that are not
			// right angles, such as 153.6, -122.3835, 12 or 70 degrees.
			if (Menu.mee.currentlevel == 7) {
				parkingset.transform.position = parkingposs7.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (950f, -0.22f, 570f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, -90, 0);
				parkingroot2.transform.position = new Vector3 (971.65f, -0.2f, 571.7f);
				parkingroot2.transform.rotation = Quaternion.Euler (-90, -90, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot2", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot5", typeof(Texture2D)) as Texture;
				level7props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 8) {
				parkingset.transform.position = parkingposs8.transform.position;
				parkingset.transform.rotation = Quaternion.Euler (0, 90, 0);
				parkingroot1.transform.position = new Vector3 (975.52f, -0.22f, 494.12f);
				parkingroot1.transform.rotation = Quaternion.Euler (-90, 90, 0);
				parkingroot2.transform.position = new Vector3 (958.67f, -0.2f, 524.28f);
				parkingroot2.transform.rotation = Quaternion.Euler (-90, 153.6f, 0);
				parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot1", typeof(Texture2D)) as Texture;
				parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot4", typeof(Texture2D)) as Texture;
				level8props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 9) 
			{
					parkingset.transform.position = parkingposs9.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, 180, 0);
					parkingroot1.transform.position = new Vector3 (989.41f, -0.22f, 525.09f);
					parkingroot1.transform.rotation = Quaternion.Euler (-90, 270, 0);
					parkingroot2.transform.position = new Vector3 (1010.15f, -0.2f, 543.47f);
					parkingroot2.transform.rotation = Quaternion.Euler (-90, -122.3835f, 0);
					parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot5", typeof(Texture2D)) as Texture;
					parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot5", typeof(Texture2D)) as Texture;
					level9props.SetActive (true);
			}
			
			if (Menu.mee.currentlevel == 10) {
					parkingset.transform.position = parkingposs10.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, 270, 0);
					parkingroot1.transform.position = new Vector3 (977.6f, -0.22f, 497.2f);
					parkingroot1.transform.rotation = Quaternion.Euler (-90, 12, 0);
					parkingroot2.transform.position = new Vector3 (968.96f, -0.2f, 514.9f);
					parkingroot2.transform.rotation = Quaternion.Euler (-90, 70, 0);
					parkingroot1.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot4", typeof(Texture2D)) as Texture;
					parkingroot2.GetComponent<Renderer>().material.mainTexture = Resources.Load("parkroot4", typeof(Texture2D)) as Texture;
					level10props.SetActive (true);
			}
			// Levels 11 to 15 move only parkingset and show their props; both markers keep the
			// transforms and textures they already had. A level number outside 1 to 15 matches no
			// block, so nothing is placed and every prop group stays hidden.
			if (Menu.mee.currentlevel == 11) {
					parkingset.transform.position = parkingposs11.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, 270, 0);
					level11props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 12) {
					parkingset.transform.position = parkingposs12.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, 270, 0);
					level12props.SetActive (true);
			}
			
			if (Menu.mee.currentlevel == 13) {
					parkingset.transform.position = parkingposs13.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, 0, 0);
					level13props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 14) {
					parkingset.transform.position = parkingposs14.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, 0, 0);
					level14props.SetActive (true);
			}
			if (Menu.mee.currentlevel == 15) {
					parkingset.transform.position = parkingposs15.transform.position;
					parkingset.transform.rotation = Quaternion.Euler (0, -180, 0);
					level15props.SetActive (true);
			}
		}
	}
}
