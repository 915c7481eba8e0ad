/*
 * Checks scripts outside the menu pages. Each test loads or launches a scene, drives it with typed
 * commands, key presses, moves or waits, and then reads fields, drawn labels, log lines or found
 * components. Some private state is read through the Get path or by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using ProgressBar;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class OtherTests : GameTest
{
	/// <summary>
	/// The label drawn while a collider is within reach; the doubled single quotes are part of the
	/// text.
	/// </summary>
	const string Prompt = "Press ''E'' key to Get In";

	[Fact]
	public void TheLevelFailButtonsFitTheScreenAndRetryReloadsTheCity()
	{
		PlayerPrefs.SetString(GameEnum.tutorialmode, "false");
		Do("load LevelFail");
		// Retry spans 320 by 80 around its anchor and the background 1280 by 720. A click at 640
		// 360 hits Retry, while one at 100 100 misses it and, after an extra frame, changes
		// nothing.
		Assert.Equal("(x:-160.00, y:-40.00, width:320.00, height:80.00)", Get("Retry_Btn.GUITexture.pixelInset"));
		Assert.Equal("(x:-640.00, y:-360.00, width:1280.00, height:720.00)", Get("Background.GUITexture.pixelInset"));
		Do("click 100 100");
		Player.Frame();
		Assert.Equal("LevelFail", Player.Scene);
		Do("click 640 360");
		Assert.Equal("CityGame", Player.Scene);
	}

	[Fact]
	public void ADayAfterThePlayDateTheRewardIsLoggedAndTheDateRenewed()
	{
		// A date two days old is more than a day past, so the launch logs the gift and stores a
		// new date.
		string old = DateTime.Now.AddDays(-2).ToString();
		PlayerPrefs.SetString("PlayDate", old);
		OpenMenu();
		Assert.True(Printed("Gift Reward!"));
		Assert.NotEqual(old, PlayerPrefs.GetString("PlayDate"));
	}

	[Fact]
	public void TheFirstPlayDateIsStoredAndGivesNoReward()
	{
		OpenMenu();
		Assert.True(PlayerPrefs.HasKey("PlayDate"));
		Assert.False(Printed("Gift Reward!"));
	}

	[Fact]
	public void TheFpsDisplayShowsTheFramesOfTheLastSecond()
	{
		Launch();
		Player.Wait(2.2f);
		int fps = Part<FPSDisplayScript>().lastFPS;
		// After more than two seconds the counter holds the frames counted in the last whole
		// second, about 60, and draws that number as a label.
		Assert.InRange(fps, 58, 62);
		Assert.Contains(fps.ToString(), Player.Labels);
	}

	[Fact]
	public void TheRadialBarFillsTowardItsValueAndShowsThePercent()
	{
		startapp.LoadLevel = "LevelFail";
		Do("load Loading");
		ProgressRadialBehaviour bar = Part<ProgressRadialBehaviour>();
		Do("send ProgressRadialBehaviour set_Value 50");
		// Set to 50, the fill climbs over time. It is about a quarter after 0.25 s and exactly 0.5
		// after 0.55 s, and the text then reads "50 %".
		Player.Wait(0.25f);
		Assert.InRange(bar.GetComponent<UnityEngine.UI.Image>().fillAmount, 0.2f, 0.3f);
		Player.Wait(0.3f);
		Assert.Equal(0.5f, bar.GetComponent<UnityEngine.UI.Image>().fillAmount);
		Assert.Equal("50 %", Get("ProgressRadialBehaviour.m_AttachedText.text"));
		Assert.Equal(50, bar.Value);
	}

	[Fact]
	public void TheBarClampsAtZeroAndAHundredAndCompletesOnce()
	{
		startapp.LoadLevel = "LevelFail";
		Do("load Loading");
		ProgressRadialBehaviour bar = Part<ProgressRadialBehaviour>();
		int completed = 0;
		// The completion event is a private field, so reflection reaches it to count how often it
		// fires.
		var done = (UnityEvent)typeof(ProgressRadialBehaviour).GetField("OnCompleteMethods", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
		done.AddListener(() => completed++);
		// Setting 150 clamps to 100, and adding 30 stays at 100. Completion fires once after the
		// fill has had time to reach 100, and subtracting 250 clamps to 0.
		Do("send ProgressRadialBehaviour set_Value 150");
		Assert.Equal(100, bar.Value);
		Do("send ProgressRadialBehaviour IncrementValue 30");
		Assert.Equal(100, bar.Value);
		Player.Wait(1.1f);
		Assert.Equal("100 %", Get("ProgressRadialBehaviour.m_AttachedText.text"));
		Player.Wait(0.2f);
		Assert.Equal(1, completed);
		Do("send ProgressRadialBehaviour DecrementValue 250");
		Assert.Equal(0, bar.Value);
	}

	[Fact]
	public void TheThrottleRampsToOneWhilePressedAndBackToZero()
	{
		Launch();
		RCCNGUIController throttle = Part<RCCNGUIController>();
		Do("send RCCNGUIController OnPress true");
		Player.Wait(0.1f);
		// Held for 0.1 s the input sits between 0.2 and 0.5, by 0.6 s it reaches 1, and 0.5 s
		// after release it is back to 0.
		Assert.InRange(throttle.input, 0.2f, 0.5f);
		Player.Wait(0.5f);
		Assert.Equal(1, throttle.input);
		Do("send RCCNGUIController OnPress false");
		Player.Wait(0.5f);
		Assert.Equal(0, throttle.input);
	}

	/// <summary>
	/// Receives the Act message sent by the enter key and keeps the object passed with it.
	/// </summary>
	class Seat : MonoBehaviour
	{
		public GameObject taken;
		void Act(GameObject by) { taken = by; }
	}

	[Fact]
	public void TheEnterPromptShowsForAColliderWithinReachAndESendsAct()
	{
		Launch();
		Assert.DoesNotContain(Prompt, Player.Labels);
		Seat seat = GameObject.Find("obstacle").AddComponent<Seat>();
		// At z 8 the prompt shows for the obstacle, and E then sends Act with the player object.
		// At z 5 the prompt is gone.
		Do("move RCCEnterExitPlayer 0 0 8");
		Assert.Contains(Prompt, Player.Labels);
		Do("key E");
		Assert.Same(GameObject.Find("RCCEnterExitPlayer"), seat.taken);
		Do("move RCCEnterExitPlayer 0 0 5");
		Assert.DoesNotContain(Prompt, Player.Labels);
	}

	[Fact]
	public void RReloadsTheScene()
	{
		Launch();
		Do("key R");
		Player.Frame();
		// R reloads the city, so its scene line is logged twice.
		Assert.Equal(2, Player.Output.Count(line => line == "Scene CityGame"));
	}

	[Fact]
	public void TheFixedChildCameraLooksAtThePlayersCar()
	{
		Launch();
		Player.Wait(0.2f);
		Transform cam = Part<RCCChildFixedCam>().transform, car = GameObject.Find("car1").transform;
		Assert.Same(car, Part<RCCChildFixedCam>().player);
		Vector3 to = car.position - cam.position, ahead = cam.forward;
		float length = (float)Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
		// The dot product of the unit forward vector and the vector to the car, divided by that
		// vector's length, is the cosine between them. It is 1 when the camera faces the car.
		Assert.Equal(1, (to.x * ahead.x + to.y * ahead.y + to.z * ahead.z) / length, 3);
	}

	/// <summary>
	/// The distance from the vertical axis through the origin, ignoring height.
	/// </summary>
	static float Around(Vector3 p) { return (float)Math.Sqrt(p.x * p.x + p.z * p.z); }

	[Fact]
	public void TheMenuCameraOrbitsTheCarWithADragAndDriftsAfter()
	{
		OpenMenu();
		Transform cam = Menu.mee.MainCamera.transform;
		Do("drag -5 4");
		Player.Wait(4 / 60f);
		// The drag moves the camera past x 1.7 within four frames at radius 6. After release it
		// keeps moving the same way at the same radius.
		Assert.True(cam.position.x > 1.7f);
		Assert.Equal(6, Around(cam.position), 3);
		Vector3 released = cam.position;
		Player.Wait(0.5f);
		Assert.True(cam.position.x > released.x);
		Assert.Equal(6, Around(cam.position), 3);
	}

	[Fact]
	public void TheMenuCarsFrontFlaresFadeAndBackOnesShowWhileTheCameraIsPast()
	{
		OpenMenu();
		CarFlareControl flares = Part<CarFlareControl>();
		LensFlare front = flares.FrontLight1.GetComponent<LensFlare>(), back = flares.BackLight1.GetComponent<LensFlare>();
		Do("move MainCamera 3 1.5 -6");
		Player.Wait(0.5f);
		// With the camera at x 3 the front flares go dark and the back flares bright, and at x 0
		// the reverse holds.
		Assert.True(front.brightness <= 0);
		Assert.True(back.brightness >= 0.5f);
		Do("move MainCamera 0 1.5 -6");
		Player.Wait(0.5f);
		Assert.True(front.brightness >= 0.4f);
		Assert.True(back.brightness <= 0);
	}

	[Fact]
	public void OBMENOInAppsInstanceFindsTheScenesComponent()
	{
		Do("load LevelFail");
		// LevelFail has no instance. Loading Splash sets it to the component on GameConfigs.
		Assert.True(OBMENOInApps.Instance == null);
		Do("load Splash");
		Assert.Same(GameObject.Find("GameConfigs").GetComponent<OBMENOInApps>(), OBMENOInApps.Instance);
	}
}
