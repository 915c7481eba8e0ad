/*
 * Sets up the player car when a scene starts. Awake first activates one car, then gathers every
 * active RCCCarControllerV2. When tutorial mode is on and the scene was reached from the menu, it
 * moves each car to a pose chosen by level. It then stops all engines and control, gives control
 * to the first car, and schedules camrotation. camrotation points the camera rigs at that car and
 * schedules gamestart, which raises the static GameStart flag, calls KillOrStartEngine and
 * switches the camera. Update and OnGUI act only while selectScreen is true.
 */
using UnityEngine;
using System.Collections.Generic;

public class RCCCarChange : MonoBehaviour {

    public GameObject car1;
		public GameObject car2;
		public GameObject car3;
		public GameObject car4;
		public GameObject car5;
		public GameObject car6;
		public GameObject car7;
		public GameObject car8;
		public GameObject car9;
		public GameObject car10;
    // List of 3D model objects to be displayed in the selection screen.
    private GameObject[] objects;

    // Currently selected 3D model object.
    private GameObject activeObject;

    // Currently selected 3D model index within its array.
    private int activeObjectIdx;

    // Main camera.
    private Camera mainCamera;

    // Screen offset of main camera.
    public Vector3 cameraOffset = new Vector3(0f, 1f, 0f);

    // Is selection screen available?
    public static bool GameStart;
    bool selectScreen = true;

    void Awake(){
		// A missing key reads as an empty string, so the choice then rests only on
		// startapp.frommenuscene. Activation must happen before the search below, because
		// FindObjectsOfType returns only active objects.
		if(PlayerPrefs.GetString(GameEnum.tutorialmode) == "false" || !startapp.frommenuscene)
		{
			car1.gameObject.SetActive(true);
			QualitySettings.currentLevel = QualityLevel.Fastest;
		}
		else 
		{
			CarsChange ();
		}
		// GameStart is static and outlives scene loads, so it is cleared on every Awake.
		GameStart = false;
        // Getting all models with RCCCarController script attached.
        RCCCarControllerV2[] models = FindObjectsOfType(typeof(RCCCarControllerV2)) as RCCCarControllerV2[];
        // At least one active car is required, since objects[0] is used below.
        objects = new GameObject[models.Length];
        // Listing all models.
        for (int i = 0; i < models.Length; i++){
					objects[i] = models[i].gameObject;
					print(objects[i].transform.position.x+"objects");

				 // This is the same test that chose CarsChange above, so cars are repositioned
				 // only on that path.
				 if (PlayerPrefs.GetString(GameEnum.tutorialmode) == "true" && startapp.frommenuscene) 
						{
							// The level checks are independent. A level outside 1–15 leaves the
							// car where it is. For example, level 7 puts it at (943.02, 0.819,
							// 572) facing 90°.
							if (Menu.mee.currentlevel == 1 || Menu.mee.currentlevel == 2 || Menu.mee.currentlevel == 3|| Menu.mee.currentlevel == 10)
							{
									objects[i].transform.position = new Vector3(985.35f, 0.88f, 493.11f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 270, 0f);
							}
							if (Menu.mee.currentlevel == 4 || Menu.mee.currentlevel == 5 || Menu.mee.currentlevel == 6)
							{
									objects[i].transform.position = new Vector3(968.64f, 0.484f, 497.11f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 270, 0f);
							}
							if (Menu.mee.currentlevel == 7 )
							{
									objects[i].transform.position = new Vector3(943.02f, 0.819f, 572f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 90, 0f);
							}
							if (Menu.mee.currentlevel == 8 )
							{
									objects[i].transform.position = new Vector3(943.02f, 0.819f, 518.6917f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 90, 0f);
							}
							if (Menu.mee.currentlevel == 9)
							{
									objects[i].transform.position = new Vector3(976.76f, 0.819f,518.6917f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 90, 0f);
							}
							if (Menu.mee.currentlevel == 11 || Menu.mee.currentlevel == 12 || Menu.mee.currentlevel == 15)
							{
									objects[i].transform.position = new Vector3(1022.39f, 0.88f, 553.6917f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 180, 0f);
							}
							if (Menu.mee.currentlevel == 13 || Menu.mee.currentlevel == 14)
							{
									objects[i].transform.position = new Vector3(966.8f, 0.88f, 552.6917f);
									objects[i].transform.rotation = Quaternion.Euler(0f, 180, 0f);
							}
					}
        }
        // Deactivating all models.
        foreach (GameObject obj in objects){
            // Every car starts with control off and the engine stopped, so nothing moves before
            // gamestart.
            obj.GetComponent<RCCCarControllerV2>().canControl = false;
						obj.GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
						obj.GetComponent<RCCCarControllerV2>().engineRunning = false;
        }
        mainCamera = Camera.main;
        // Selecting first 3D model.
        selectScreen = false;
        // Only index 0 is made drivable, and it also becomes the camera target.
        objects[0].GetComponent<RCCCarControllerV2>().canControl = true;
        GetComponent<RCCCamManager>().enabled = true;
        // Invoke calls the method by its name string, so renaming camrotation would silently stop
        // it from running.
        Invoke("camrotation", 0.1f);
    }

	void camrotation()
	{
		GetComponent<RCCCamManager>().target = objects[0].transform;
		GetComponent<RCCCarCamera>().playerCar = objects[0].transform;
		// The count is set before ChangeCamera is called. gamestart later does the same with 5.
		GetComponent<RCCCamManager>().cameraChangeCount = 0;
		GetComponent<RCCCamManager>().ChangeCamera();

		// Tutorial mode "false" waits 10 seconds. Otherwise gamestart runs almost at once, but
		// only if no stage popup is showing. If a popup is showing, gamestart is not scheduled
		// here and GameStart stays false.
		if(PlayerPrefs.GetString(GameEnum.tutorialmode) == "false") 
		{
			Invoke ("gamestart",10f);
		}
		else if (!Menu.mee.Stagepopup) 
		{
			Invoke ("gamestart",.01f);
		}
	}

	void gamestart()
	{
		GameStart = true;
		// Awake left engineRunning false before this call.
		objects [0].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
		GetComponent<RCCCamManager>().cameraChangeCount = 5;
		GetComponent<RCCCamManager>().ChangeCamera();
	}

    void Update(){
        if (selectScreen){
            // Smoothing main camera's position. Main camera is always looking forward of the selected 3D model.
            mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, objects[activeObjectIdx].transform.position + (-mainCamera.transform.forward * 15f) + cameraOffset, Time.deltaTime * 5f);
        }
    }

    void OnGUI(){
        if (selectScreen){
            // The style comes from the active skin, so changing its alignment affects every Button
            // drawn with that skin.
            GUIStyle blackFont = GUI.skin.GetStyle("Button");
            blackFont.alignment = TextAnchor.MiddleCenter;
            // Next Button.
            if (GUI.Button(new Rect(Screen.width / 2 + 65, Screen.height - 100, 120, 50), "Next")){
                activeObjectIdx += 1;
                // The index wraps around. With 3 cars, index 2 goes to 0.
                if (activeObjectIdx >= objects.Length)
                    activeObjectIdx = 0;
            }
            // Previous Button.
            if (GUI.Button(new Rect(Screen.width / 2 - 185, Screen.height - 100, 120, 50), "Previous")){
                activeObjectIdx -= 1;
                // Going back from index 0 wraps to the last car.
                if (activeObjectIdx < 0)
                    activeObjectIdx = objects.Length - 1;
            }
            // Select Button.
            if (GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height - 100, 120, 50), "Select")){
                selectScreen = false;
                // This does the same hand-over as gamestart, always to the car at index 0.
                objects[0].GetComponent<RCCCarControllerV2>().canControl = true;
                objects[0].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                GetComponent<RCCCamManager>().enabled = true;
                GetComponent<RCCCamManager>().target = objects[0].transform;
                GetComponent<RCCCarCamera>().playerCar = objects[0].transform;
                GetComponent<RCCCamManager>().cameraChangeCount = 5;
                GetComponent<RCCCamManager>().ChangeCamera();
            }
        }
    }

		/// <summary>
		/// The checks are independent, and a value outside 1–10 activates no car.
		/// </summary>
		void CarsChange()
		{
			if(Menu.mee.currentvehicle == 1)
			{
				car1.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 2)
			{
				car2.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 3)
			{
				car3.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 4)
			{
				car4.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 5)
			{
				car5.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 6)
			{
				car6.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 7)
			{
				car7.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 8)
			{
				car8.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 9)
			{
				car9.gameObject.SetActive(true);
			}
			if(Menu.mee.currentvehicle == 10)
			{
				car10.gameObject.SetActive(true);
			}
	}
}
