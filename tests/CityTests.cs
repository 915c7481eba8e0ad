/*
 * Plays the city parking game on the stub player, one scenario per test. Each test reaches a state
 * from the menu or the game scene, advances time with Player.Wait and Player.Frame, and then
 * checks PlayerPrefs, script fields, texture and sprite names, and Player.Output. Player.Wait runs
 * whole frames, so waits are counted in 1/60 s steps at the default FrameTime. A purchase made
 * before GoogleIAB.SucceedNextPurchase names its product is answered as not paid, as the second
 * test checks. Static script fields such as Parking.parked and crash.crashcount are read directly,
 * and Player.Reset sets the scripts' static fields back to their first values.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CityTests : GameTest
{
	/// <summary>From the menu: drive car 1, pick the level in the picker and play it.</summary>
	static void PlayLevel(int level, int highest)
	{
		// The saved level decides where the picker opens;
		// TheLevelPickerStaysWithinOneAndTheHighestLevel sees 2 when 2 is saved. The loop below
		// then steps down from there, so PlayLevel(1, 3) sends PrevLvl twice, from 3 to 2 to 1.
		PlayerPrefs.SetInt(GameEnum.levelnumber, highest);
		OpenMenu();
		Do("send Menu MenuIn");
		Do("send Menu Upgradein");
		Do("send ImageSpriteChange UnlockCar");
		WaitFor("CityGame");
		while (Menu.mee.currentlevel > level) Do("send pause PrevLvl");
		Do("send pause PlayGame");
		// 0.2 s is Math.Round(0.2 × 60) = 12 frames at the default 1/60 s FrameTime, after which
		// GameStart must already be true.
		Player.Wait(0.2f);
		Assert.True(RCCCarChange.GameStart);
	}

	static void Park()
	{
		Do("move car1 0 0 0");
		// A full second, 60 frames, is enough to finish parking;
		// TheCountdownPausesWhileTheCarSettlesInTheBay shows that 0.75 s is not.
		Player.Wait(1);
	}

	static void Crash()
	{
		// Once the game runs, each Crash call lowers crash.crashcount by one, from 3 to 2 to 1 to
		// 0, as TheThirdCrashFailsTheLevel checks.
		Do("move car1 0 0 10");
		Do("move car1 30 0 30");
	}

	static string Texture(string objectName) { return Get(objectName + ".Renderer.material.mainTexture"); }
	static string Sprite(Image image) { return image.sprite.name; }
	/// <summary>
	/// The stub's Application.OpenURL only prints "OpenURL " and the URL into Player.Output, so a
	/// link counts as opened when that exact line is there.
	/// </summary>
	static bool Opened(string url) { return Player.Output.Contains("OpenURL " + url); }
	const string DeveloperPage = "https://play.google.com/store/apps/developer?id=Sample+Studio";
	const string SharePage = "https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.driving.parking.game";

	[Fact]
	public void BoughtProductsAreApplied()
	{
		OpenMenu();
		Do("send Menu MenuIn");
		Do("send Menu Storein");
		GoogleIAB.SucceedNextPurchase("com.driving.parking.game.noads");
		Do("send Menu Buy7store");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		GoogleIAB.SucceedNextPurchase("com.driving.parking.game.bunchofcoins");
		Do("send Menu Buy2store");
		// 10500 is the starting 500 coins, the same start that
		// TheResultPanelCountsAndSavesTheCoinsAndShowsTheResult adds its winnings to, plus 10000
		// from the pack. The menu's label must show the same sum.
		Assert.Equal(10500, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal("10500", Menu.mee.Totalscore.text);
		GoogleIAB.SucceedNextPurchase("com.driving.parking.game.unlockallcars");
		Do("send Menu Buy1store");
		for (int i = 1; i <= 10; i++) Assert.Equal("true", PlayerPrefs.GetString("Unlockcar" + i));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Unlockallcars));
	}

	[Fact]
	public void OwnedProductsAreAppliedAtStartAndAFailedPurchaseQueriesAgain()
	{
		OpenMenu();
		Do("send Menu Buy2store");
		// No success was armed, so the coin purchase is answered as not paid, and the output line
		// right after it must be a new inventory query.
		int failed = Player.Output.IndexOf("GoogleIAB.purchaseProduct com.driving.parking.game.bunchofcoins: not paid");
		Assert.StartsWith("GoogleIAB.queryInventory", Player.Output[failed + 1]);
		GoogleIAB.SucceedNextPurchase("com.driving.parking.game.unlockallcars");
		Do("send Menu Buy1store");
		// Both flags are set back by hand, so only the start-up inventory can make them "true"
		// again after the Splash scene and one frame.
		PlayerPrefs.SetString(GameEnum.Unlockallcars, "false");
		PlayerPrefs.SetString("Unlockcar5", "false");
		Do("load Splash");
		Player.Frame();
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Unlockallcars));
		Assert.Equal("true", PlayerPrefs.GetString("Unlockcar5"));
	}

	[Fact]
	public void EachLevelLaysOutItsBayTexturesAndProps()
	{
		PlayLevel(3, 3);
		Citylevels city = Part<Citylevels>();
		Assert.Equal("parkroot3", Texture("parkingroot1"));
		Assert.Equal("parkroot4", Texture("parkingroot2"));
		Assert.True(city.level3props.activeSelf);
		Assert.False(city.level1props.activeSelf);
		Assert.True(city.CitySet1.activeSelf);
		// A forward x of -1 means the parking set faces along negative X on level 3; precision 3
		// allows for float error from the rotation.
		Assert.Equal(-1, city.parkingset.transform.forward.x, 3);
	}

	[Fact]
	public void LevelsFromElevenUseTheSecondCitySet()
	{
		// With 12 saved the picker already opens at 12, so PlayLevel sends no PrevLvl.
		PlayLevel(12, 12);
		Citylevels city = Part<Citylevels>();
		Assert.True(city.CitySet2.activeSelf);
		Assert.False(city.CitySet1.activeSelf);
		Assert.True(city.level12props.activeSelf);
	}

	[Fact]
	public void TheChosenCarStartsAtTheLevelsPointUnderControlWithTheCameraOnIt()
	{
		PlayLevel(7, 7);
		GameObject car = GameObject.Find("car1");
		// Compared as text: the stub's Vector3.ToString rounds each coordinate to one decimal, so
		// small float errors still match.
		Assert.Equal("(943.0, 0.8, 572.0)", car.transform.position.ToString());
		RCCCarControllerV2 control = car.GetComponent<RCCCarControllerV2>();
		Assert.True(control.canControl);
		Assert.True(control.engineRunning);
		Assert.Same(car.transform, RCCCamManager.mee.target);
		Vector3 behind = Camera.main.transform.position - car.transform.position;
		// Only the horizontal offset counts: x² + z² under 100 means the camera is within 10 units
		// of the car on the ground plane, whatever its height.
		Assert.True(behind.x * behind.x + behind.z * behind.z < 100);
	}

	[Fact]
	public void TheTutorialStartsTheEngineAfterTenSeconds()
	{
		Launch();
		// At 5 s control is already on but the engine is still off; 5 + 6 = 11 s passes the
		// ten-second mark, by which the engine runs and GameStart is set.
		Player.Wait(5);
		Assert.True(RCCCarControllerV2.mee.canControl);
		Assert.False(RCCCarControllerV2.mee.engineRunning);
		Player.Wait(6);
		Assert.True(RCCCarControllerV2.mee.engineRunning);
		Assert.True(RCCCarChange.GameStart);
	}

	[Fact]
	public void TheCountdownDependsOnTheLevelAndShowsOnTheDashboard()
	{
		PlayLevel(6, 6);
		// This is 1.2 s of play in all, 0.2 s in PlayLevel and 1 s here; the field and the
		// dashboard label must agree on 59.
		Player.Wait(1);
		Assert.Equal("59", Get("RCCUIDashboardDisplay.TimeLabel.text"));
		Assert.Equal(59, Parking.mee.Countdowntime);
	}

	[Fact]
	public void TheCountdownPausesWhileTheCarSettlesInTheBay()
	{
		PlayLevel(1, 1);
		float time = Parking.mee.Countdowntime;
		while (Parking.mee.Countdowntime == time) Player.Frame();
		time = Parking.mee.Countdowntime;
		Player.Wait(0.5f);
		// The command comes 0.5 s after the tick. 0.75 s later parking is under way (parkcount
		// above 0) but not done, and the countdown has not moved in those 1.25 s.
		Do("move car1 0 0 0");
		Player.Wait(0.75f);
		Assert.False(Parking.parked);
		Assert.True(Parking.mee.parkcount > 0);
		Assert.Equal(time, Parking.mee.Countdowntime);
	}

	[Fact]
	public void ParkingBothEndsInTheBayCompletesAndSavesTheLevel()
	{
		PlayLevel(1, 1);
		Park();
		Assert.True(Parking.parked);
		Assert.Equal("greenpark", Texture("Parkplace"));
		Assert.True(Parking.mee.parkdonecanvas.enabled);
		// The next level, 2, is saved as soon as parking completes, before the 2 s wait that
		// brings up the result panel.
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Player.Wait(2);
		Assert.True(Parking.mee.lvlcomplete.activeSelf);
	}

	[Fact]
	public void AWrongWayEntryResetsTheCount()
	{
		PlayLevel(1, 1);
		Do("move car1 0 0 0");
		Player.Wait(0.3f);
		// After 0.3 s the place reads blue; the next command sets parkcount to 0, clears fronthit
		// and turns the place yellow.
		Assert.Equal("bluepark", Texture("Parkplace"));
		Do("move car1 5 0 0");
		Assert.Equal(0, Parking.mee.parkcount);
		Assert.False(Parking.mee.fronthit);
		Assert.Equal("yellowpark", Texture("Parkplace"));
	}

	[Fact]
	public void AReplayedEarlierLevelDoesNotMoveTheSavedLevel()
	{
		PlayLevel(1, 3);
		Park();
		// With 3 saved, winning level 1 leaves the save at 3 because 2 is not higher, while
		// currentlevel still moves on from 1 to 2.
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Assert.Equal(2, Menu.mee.currentlevel);
	}

	[Fact]
	public void LevelSixteenFoldsBackToFifteen()
	{
		PlayLevel(15, 15);
		Park();
		// Winning 15 saves 16, yet NextLvl then sets both the current and the saved level back to
		// 15 and stays in CityGame.
		Assert.Equal(16, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Player.Wait(2);
		Do("send Levelcomplete NextLvl");
		Assert.Equal(15, Menu.mee.currentlevel);
		Assert.Equal(15, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Assert.Equal("CityGame", Player.Scene);
	}

	[Fact]
	public void TimeOutFailsTheLevelAfterTheHintAtTenSeconds()
	{
		PlayLevel(1, 1);
		while (Parking.mee.Countdowntime > 10) Player.Frame();
		Player.Wait(0.7f);
		Assert.Equal(0.8f, Parking.mee.Help9.transform.localScale.x, 3);
		// 11 s more runs the countdown out and sets the time-out retry flag; one more frame lets
		// the result panel show the time-out sprites with no first star.
		Player.Wait(11);
		Assert.True(Parking.mee.timeretrylvl);
		Player.Frame();
		ImageSpriteChangelvlcomplete result = Part<ImageSpriteChangelvlcomplete>();
		Assert.Equal("Timeisup", Sprite(result.LVLMainTitle));
		Assert.Equal("Tryagain", Sprite(result.NextBtn));
		Assert.False(Part<Levelcomplete>().star1.activeSelf);
	}

	[Fact]
	public void TheThirdCrashFailsTheLevel()
	{
		PlayLevel(1, 1);
		Crash();
		Crash();
		Assert.Equal(1, crash.crashcount);
		Crash();
		Assert.Equal(0, crash.crashcount);
		Player.Wait(1.1f);
		Assert.True(Parking.mee.crashretrylvl);
		Assert.Equal("YouCrashed", Sprite(Part<ImageSpriteChangelvlcomplete>().LVLMainTitle));
	}

	[Fact]
	public void ACollisionBeforeTheGameRunsCostsNoCrash()
	{
		Launch();
		// Right after Launch the game has not started, since the tutorial test sees GameStart only
		// after ten seconds, so the collision leaves crashcount at its starting 3.
		Crash();
		Assert.Equal(3, crash.crashcount);
	}

	/// <summary>Fails level 1 by three crashes and goes on from the result panel.</summary>
	static void FailAndGoOn()
	{
		PlayLevel(1, 1);
		Crash();
		Crash();
		Crash();
		Player.Wait(1.1f);
		Do("send Levelcomplete NextLvl");
		WaitFor("Menu");
		Player.Wait(0.1f);
	}

	[Fact]
	public void BackFromAFailedLevelTheMenuOpensOnTheUpgradePage()
	{
		FailAndGoOn();
		Assert.True(Menu.mee.Upgradeactive);
		Assert.True(Menu.mee.Upgradepage.enabled);
		Assert.False(Menu.mee.TapPage.enabled);
	}

	[Fact]
	public void AWinAfterAFailedLevelGoesHomeToTheMenuPage()
	{
		FailAndGoOn();
		Do("send ImageSpriteChange UnlockCar");
		WaitFor("CityGame");
		Do("send pause PlayGame");
		Player.Wait(0.2f);
		Park();
		Player.Wait(2);
		// After a win, GoToHome opens the menu page with the upgrade page off, unlike the failed
		// run before it.
		Do("send Levelcomplete GoToHome");
		WaitFor("Menu");
		Player.Wait(0.1f);
		Assert.True(Menu.mee.MenuPageActive);
		Assert.False(Menu.mee.Upgradeactive);
	}

	[Fact]
	public void TheResultPanelCountsAndSavesTheCoinsAndShowsTheResult()
	{
		PlayLevel(1, 1);
		Crash();
		Park();
		Player.Wait(2);
		Levelcomplete result = Part<Levelcomplete>();
		float time = Parking.mee.Countdowntime;
		// Coins are ten per whole second left plus 50 for each of the 2 that SDLabel shows. With
		// 40 s left that is 40 × 10 + 2 × 50 = 500, so TotalCoins goes from its start of 500 to
		// 1000 and TotalAllCoins to 500.
		int coins = (int)time * 10 + 2 * 50;
		Assert.Equal("2", result.SDLabel.text);
		Assert.Equal("100", result.SDCoinlabel.text);
		Assert.Equal(coins.ToString(), result.TotalCoinlabel.text);
		Assert.Equal(500 + coins, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal(coins, PlayerPrefs.GetInt(GameEnum.TotalAllCoins));
		Assert.True(result.star2.activeSelf);
		Assert.False(result.star3.activeSelf);
		ImageSpriteChangelvlcomplete sprites = Part<ImageSpriteChangelvlcomplete>();
		Assert.Equal("WellDone", Sprite(sprites.LVLMainTitle));
		Assert.Equal("NextLVL", Sprite(sprites.NextBtn));
		Assert.Equal("Yourpic2", Sprite(sprites.Shareyourpic));
		Do("send ImageSpriteChangelvlcomplete soundoff");
		Assert.Equal(0, AudioListener.volume);
		Do("send ImageSpriteChangelvlcomplete qualityhighs");
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.Quality));
		Do("send Levelcomplete MoreGames");
		Assert.True(Opened(DeveloperPage));
		Do("send Levelcomplete ShareLink");
		Assert.True(Opened(SharePage));
		Do("send Levelcomplete NextLvl");
		WaitFor("Menu");
		Assert.True(Menu.mee.MenuPageActive);
	}

	[Fact]
	public void ResetgameReplaysTheLevelAndGoToHomeOpensTheMenu()
	{
		PlayLevel(2, 2);
		Park();
		Player.Wait(2);
		Do("send Levelcomplete Resetgame");
		WaitFor("CityGame");
		// Resetgame replays the level just won, so currentlevel is 2 again rather than the next
		// level.
		Assert.Equal(2, Menu.mee.currentlevel);
		Player.Wait(0.2f);
		Park();
		Player.Wait(2);
		Do("send Levelcomplete GoToHome");
		WaitFor("Menu");
		Assert.True(Menu.mee.MenuPageActive);
	}

	[Fact]
	public void PauseStopsAndResumesTimeAndItsButtonsLeave()
	{
		PlayLevel(1, 1);
		Do("send pause pausein");
		// At timeScale 0 the stub player's deltaTime is 0 in every frame, so the 2 s of frames
		// below leave the countdown unchanged.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Part<pause>().pausepage.enabled);
		float time = Parking.mee.Countdowntime;
		Player.Wait(2);
		Assert.Equal(time, Parking.mee.Countdowntime);
		Do("send pause MoreGames");
		Assert.True(Opened(DeveloperPage));
		Do("send pause ShareLink");
		Assert.True(Opened(SharePage));
		Do("send pause pauseout");
		Assert.Equal(1, Time.timeScale);
		// Back at timeScale 1, 1.1 s is enough for the countdown to drop at least once.
		Player.Wait(1.1f);
		Assert.True(Parking.mee.Countdowntime < time);
		Do("send pause Pausereset");
		WaitFor("CityGame");
		Do("send pause pausein");
		Do("send pause PauseHome");
		Assert.Equal(1, Time.timeScale);
		WaitFor("Menu");
		Assert.True(Menu.mee.MenuPageActive);
	}

	[Fact]
	public void NoPauseWhileTheLevelPickerIsOpen()
	{
		OpenMenu();
		Do("send Menu MenuIn");
		Do("send Menu Upgradein");
		Do("send ImageSpriteChange UnlockCar");
		WaitFor("CityGame");
		Do("send pause pausein");
		// With the level picker open, pausein has no effect and time keeps a scale of 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheLevelPickerStaysWithinOneAndTheHighestLevel()
	{
		PlayerPrefs.SetInt(GameEnum.levelnumber, 2);
		OpenMenu();
		Do("send Menu MenuIn");
		Do("send Menu Upgradein");
		Do("send ImageSpriteChange UnlockCar");
		WaitFor("CityGame");
		// The label has two spaces after PARKING. With 2 saved, NextLvl cannot go above 2, and two
		// PrevLvl calls stop at 1.
		Assert.Equal("PARKING  2", Get("pause.Stagelabel.text"));
		Do("send pause NextLvl");
		Assert.Equal(2, Menu.mee.currentlevel);
		Do("send pause PrevLvl");
		Do("send pause PrevLvl");
		Assert.Equal(1, Menu.mee.currentlevel);
		Assert.Equal("PARKING  1", Get("pause.Stagelabel.text"));
		Do("send pause PlayGame");
		Player.Wait(0.2f);
		Assert.False(Menu.mee.Stagepopup);
		Assert.True(Part<Citylevels>().level1props.activeSelf);
		Assert.Equal(45, Parking.mee.Countdowntime);
	}

	[Fact]
	public void TheInGameRatePopupsOpenOverTheResultAndCloseBackToIt()
	{
		PlayLevel(1, 1);
		Park();
		Player.Wait(2);
		pause popups = Part<pause>();
		// Each of the three rate popups opens over the result panel and closes back to it, leaving
		// the panel shown.
		foreach (int n in new[] { 1, 2, 3 })
		{
			Do("send pause Ratemepopup" + n + "in");
			Assert.True(popups.ratemeobject.activeSelf);
			Do("send pause Ratemepopup" + n + "out");
			Assert.False(popups.ratemeobject.activeSelf);
			Assert.True(Parking.mee.lvlcomplete.activeSelf);
		}
		Assert.True(popups.Rateme1.enabled && popups.Rateme2.enabled && popups.Rateme3.enabled);
		Do("send pause Ratemelink");
		Assert.True(Opened("https://play.google.com/store/apps/details?id=com.driving.parking.game"));
	}
}
