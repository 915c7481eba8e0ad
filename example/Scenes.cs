/*
 * Builds each scene in code: Register hands Player a builder for every scene name. Each builder
 * creates the GameObjects the scripts look up by name or type and fills the inspector fields they
 * read. Small helpers make the recurring kinds of object, optionally under a parent. Order within
 * a builder matters where a script's Start acts on objects made before it. Positions and box sizes
 * decide which objects overlap in the physics step.
 */
using System;
using System.IO;
using ProgressBar;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes in build order. Each holds only what the scripts read from it; the player
/// fills every inspector field left unset with a blank object or asset.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Player.AddScene("Splash", Splash);
		Player.AddScene("start", () => new GameObject("startapp").AddComponent<startapp>());
		Player.AddScene("Loading", Loading);
		Player.AddScene("Menu", MenuScene);
		Player.AddScene("CityGame", CityGame);
		Player.AddScene("LevelFail", LevelFailScene);
	}

	static void Splash()
	{
		var kept = new GameObject("GameConfigs");
		// An absolute file URI built from AppContext.BaseDirectory, so the XML is read from the
		// program's own folder.
		kept.AddComponent<GameConfigs>().xmlPaths3 = new Uri(Path.Combine(AppContext.BaseDirectory, "MenuAdForAll_Android.xml")).AbsoluteUri;
		kept.AddComponent<ImageLoader>();
		kept.AddComponent<AndroidInApps>();
		kept.AddComponent<OBMENOInApps>();
	}

	static void Loading()
	{
		new GameObject("Loading").AddComponent<Loading>();
		ProgressRadialBehaviour bar = new GameObject("ProgressRadial").AddComponent<ProgressRadialBehaviour>();
		bar.ProgressSpeed = 1;
		bar.TriggerOnComplete = true;
	}

	static void MenuScene()
	{
		var menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		Menu menu = menuObject.AddComponent<Menu>();
		menu.taptoplay = Faded("taptoplay");
		menu.MenuRateme = Faded("MenuRateme");
		menu.Blackbg = Faded("Blackbg");
		menu.MenuGiftbox = Faded("MenuGiftbox");
		menu.MenuOfferzone = Faded("MenuOfferzone");
		menu.MenuDaily = Faded("MenuDaily");
		menu.Nextcar = Faded("Nextcar");
		menu.Prevcar = Faded("Prevcar");

		ImageSpriteChange sprites = new GameObject("ImageSpriteChange").AddComponent<ImageSpriteChange>();
		// The four arrays share one index per car: index 3 is menucar4, with cardetails4, carbuy4
		// and a price of 3000.
		sprites.AllCars = new GameObject[10];
		sprites.cardetailsall = new Sprite[10];
		sprites.carbuyall = new Sprite[10];
		sprites.Carprice = new[] { 0, 1000, 2000, 3000, 5000, 7000, 9000, 12000, 15000, 20000 };
		for (int i = 0; i < 10; i++)
		{
			sprites.AllCars[i] = new GameObject("menucar" + (i + 1));
			// Only the first car starts active; it is also the one given the lights and the camera
			// target below.
			sprites.AllCars[i].SetActive(i == 0);
			sprites.cardetailsall[i] = new Sprite { name = "cardetails" + (i + 1) };
			sprites.carbuyall[i] = new Sprite { name = i == 0 ? "cardrive" : "carbuy" + (i + 1) };
		}

		new GameObject("TimmerHandler").AddComponent<TimmerHandler>();
		new GameObject("DailyBonus").AddComponent<DailyBonus>();

		GameObject car = sprites.AllCars[0];
		CarFlareControl flares = car.AddComponent<CarFlareControl>();
		flares.FrontLight1 = Flare("FrontLight1", car, 0.4f);
		flares.FrontLight2 = Flare("FrontLight2", car, 0.4f);
		flares.BackLight1 = Flare("BackLight1", car, 0);
		flares.BackLight2 = Flare("BackLight2", car, 0);

		// Camera.main picks an enabled camera on an active object tagged MainCamera, so the tag
		// must be set here.
		var cam = new GameObject("MainCamera") { tag = "MainCamera" };
		menu.MainCamera = cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 1.5f, -6);
		cam.AddComponent<Menucamrotate>().target = car.transform;
	}

	static void CityGame()
	{
		var levels = new GameObject("Citylevels");
		levels.AddComponent<AudioSource>();
		Citylevels city = levels.AddComponent<Citylevels>();
		city.parkingroot1 = Rendered("parkingroot1");
		city.parkingroot2 = Rendered("parkingroot2");
		Rendered("Parkplace");

		// The bay: both triggers cover it, so a car standing in it has "front" and "back" inside.
		city.parkingset = new GameObject("parkingset");
		// parkingset is never moved, so both 4 by 2 by 4 boxes span -2 to 2 in x and z around the
		// origin, while the cars start far away near x 985.
		Parking parking = Trigger("Parking", city.parkingset, new Vector3(4, 2, 4)).AddComponent<Parking>();
		Trigger("EnterParking", city.parkingset, new Vector3(4, 2, 4)).AddComponent<EnterParking>();

		// Made after Parking, whose Start switches it off before its own Start can run.
		parking.lvlcomplete = new GameObject("lvlcomplete");
		Levelcomplete result = parking.lvlcomplete.AddComponent<Levelcomplete>();
		parking.lvlcomplete.AddComponent<ImageSpriteChangelvlcomplete>();
		result.Blackbg = Faded("Blackbg", parking.lvlcomplete);
		result.lvlbg = Faded("lvlbg", parking.lvlcomplete);

		pause paused = new GameObject("pause").AddComponent<pause>();
		paused.Nextlvl = Faded("Nextlvl");
		paused.Prevlvl = Faded("Prevlvl");
		paused.PauseBTN = Faded("PauseBTN");

		var changer = new GameObject("RCCCarChange");
		RCCCarChange change = changer.AddComponent<RCCCarChange>();
		changer.AddComponent<RCCCamManager>();
		changer.AddComponent<RCCCarCamera>();
		// Sets the public fields car1 to car10 by name; if a field is missing, GetField returns
		// null and the SetValue call on it throws, ending the build.
		for (int i = 1; i <= 10; i++)
			typeof(RCCCarChange).GetField("car" + i).SetValue(change, Car("car" + i));

		var obstacle = new GameObject("obstacle");
		// A solid box, not a trigger, 10 along z. A car body overlapping it gets OnCollisionEnter,
		// the message crash counts, while the car's trigger children get OnTriggerEnter instead.
		obstacle.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		obstacle.transform.position = new Vector3(0, 0, 10);

		new GameObject("RCCUIDashboardDisplay").AddComponent<RCCUIDashboardDisplay>();
		new GameObject("MainCamera") { tag = "MainCamera" }.AddComponent<Camera>();
		new GameObject("FPSDisplayScript").AddComponent<FPSDisplayScript>();
		new GameObject("RCCNGUIController").AddComponent<RCCNGUIController>();
		new GameObject("RCCEnterExitPlayer").AddComponent<RCCEnterExitPlayer>().transform.position = new Vector3(20, 0, 0);
		new GameObject("RCCResetScene").AddComponent<RCCResetScene>();
		new GameObject("RCCChildFixedCam").AddComponent<RCCChildFixedCam>().transform.position = new Vector3(980, 5, 480);
		RCCAIBrakeZonesContainer zones = new GameObject("RCCAIBrakeZonesContainer").AddComponent<RCCAIBrakeZonesContainer>();
		zones.transform.position = new Vector3(900, 0, 400);
		GameObject zone = Trigger("RCCAIBrakeZone", zones.gameObject, new Vector3(10, 2, 10));
		zone.AddComponent<RCCAIBrakeZone>();
		zones.brakeZones.Add(zone.transform);
	}

	static void LevelFailScene()
	{
		var screen = new GameObject("LevelFail");
		screen.AddComponent<LevelFail>().lvlfail = screen;
		GUIButton("Retry_Btn", screen, 0.5f, 0.5f);
		GUIButton("Background", screen, 0.5f, 0.5f).tag = "bg";
	}

	static GameObject Faded(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.AddComponent<Image>();
		go.AddComponent<AlphaScript>();
		return go;
	}

	static GameObject Rendered(string name)
	{
		var go = new GameObject(name);
		go.AddComponent<Renderer>();
		return go;
	}

	static GameObject Flare(string name, GameObject car, float brightness)
	{
		var go = new GameObject(name);
		go.transform.parent = car.transform;
		go.AddComponent<Light>();
		go.AddComponent<LensFlare>().brightness = brightness;
		return go;
	}

	static GameObject Trigger(string name, GameObject parent, Vector3 size)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		BoxCollider box = go.AddComponent<BoxCollider>();
		// With isTrigger set, any overlap with a collider under another root sends OnTriggerEnter
		// to both sides instead of OnCollisionEnter.
		box.isTrigger = true;
		box.size = size;
		return go;
	}

	// Each car: switched off until RCCCarChange picks it, a body collider, and the "front", "back"
	// and "frontwrong" triggers the bay's scripts look for (frontwrong sits ahead of the car).
	static GameObject Car(string name)
	{
		var car = new GameObject(name);
		car.AddComponent<RCCCarControllerV2>();
		car.AddComponent<crash>();
		// A 2 by 1.5 by 2 body. Front and back sit 1.5 ahead and 1.5 behind on local z, so they
		// are 3 apart, and frontwrong sits 5 ahead.
		car.AddComponent<BoxCollider>().size = new Vector3(2, 1.5f, 2);
		Trigger("front", car, Vector3.one).transform.localPosition = new Vector3(0, 0, 1.5f);
		Trigger("back", car, Vector3.one).transform.localPosition = new Vector3(0, 0, -1.5f);
		Trigger("frontwrong", car, Vector3.one).transform.localPosition = new Vector3(0, 0, 5);
		car.transform.position = new Vector3(985.35f, 0.88f, 493.11f);
		// Turned 270 degrees about y, so local +z points along world -x: the front trigger is at x
		// 983.85 and frontwrong at x 980.35.
		car.transform.rotation = Quaternion.Euler(0, 270, 0);
		// Switched off last; while it is inactive, the car and its child triggers are left out of
		// the physics step and of FindObjectsOfType.
		car.SetActive(false);
		return car;
	}

	/// <summary>
	/// Example: on an 800 by 600 screen, position 0.5, 0.5 with zero scale gives a rect at x 400, y
	/// 300, 320 wide and 80 high.
	/// </summary>
	static GUITexture GUIButton(string name, GameObject parent, float x, float y)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = Vector3.zero;
		GUITexture button = go.AddComponent<GUITexture>();
		button.pixelInset = new Rect(0, 0, 320, 80);
		return button;
	}
}
