/*
 * Drives the menu scene with typed commands and checks which pages open, which sprites and alphas
 * they show, and what the saved coin total and keys become. Most tests start from MenuPage, which
 * launches past the tutorial and taps through to the main menu page. The others stay on the tap
 * page that a launch leaves open. Coin totals start from the 500 that a first launch stores, so
 * each expected total is that figure plus the rewards traced below.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static string Sprite(Image image) { return image.sprite.name; }
	/// <summary>
	/// Reads the alpha of the Image on the given object, which is how the tests tell a dimmed arrow
	/// or button from a full one.
	/// </summary>
	static float Alpha(GameObject faded) { return faded.GetComponent<Image>().color.a; }
	/// <summary>
	/// Reads the stored coin total rather than the label, so the saved value is checked on its own.
	/// </summary>
	static int Coins() { return PlayerPrefs.GetInt(GameEnum.TotalCoins); }

	/// <summary>
	/// Launches to the tap page and sends MenuIn, which leaves the main menu page open, then
	/// returns the Menu found in the scene.
	/// </summary>
	static Menu MenuPage()
	{
		OpenMenu();
		Do("send Menu MenuIn");
		return Part<Menu>();
	}

	[Fact]
	public void TapToPlayOpensTheMenuPageAndCountsIt()
	{
		OpenMenu();
		Menu menu = Part<Menu>();
		Assert.True(menu.TapPageActive);
		Do("send Menu MenuIn");
		// The tap and menu page flags are checked only after half a second of play has passed.
		Player.Wait(0.5f);
		Assert.False(menu.TapPageActive);
		Assert.True(menu.MenuPageActive);
		Assert.True(menu.MenuPage.enabled);
		Assert.Equal(0, Alpha(menu.taptoplay));
		// The count reads 1 because the menu page has been opened once in this fresh run.
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.menucount));
	}

	[Fact]
	public void ComingBackFromAGameSkipsTheTapPage()
	{
		OpenMenu();
		// The static flag is set before the menu scene loads again, so the reloaded scene opens
		// straight on the menu page.
		Levelcomplete.fromgame = true;
		Do("load Menu");
		Assert.True(Part<Menu>().MenuPageActive);
		Assert.False(Part<Menu>().TapPageActive);
	}

	[Fact]
	public void EscapeOpensTheQuitPanelWhoseButtonsCloseItOrQuit()
	{
		Menu menu = MenuPage();
		Do("key Escape");
		Assert.True(menu.exitpageactive);
		Assert.True(menu.Exitpage.enabled);
		Do("send Menu Exitout");
		Assert.False(menu.exitpageactive);
		Assert.True(menu.MenuPageActive);
		// Exitgame is checked through its logged Quit line and the player's quit request, so the
		// test can go on running after it.
		Do("send Menu Exitgame");
		Assert.True(Printed("Quit"));
		Assert.True(Player.QuitRequested);
	}

	[Fact]
	public void EscapeAwayFromTheMenuOpensNothing()
	{
		OpenMenu();
		Do("key Escape");
		// An extra frame lets any delayed handling of the key run before the check.
		Player.Frame();
		Assert.False(Part<Menu>().exitpageactive);
	}

	[Fact]
	public void SettingsSwitchSoundAndQualityAndSaveThem()
	{
		Menu menu = MenuPage();
		ImageSpriteChange sprites = Part<ImageSpriteChange>();
		Do("send Menu Settingsin");
		Assert.True(menu.SettingsPageActive);
		// soundoff sets the listener volume to 0, saves "false" and greys the sprite; soundon sets
		// the volume back to 1 and shows the green sprite.
		Do("send ImageSpriteChange soundoff");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("false", PlayerPrefs.GetString(GameEnum.Soundon));
		Assert.Equal("soundSpriteongray", Sprite(sprites.SoundOnImage));
		Do("send ImageSpriteChange soundon");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("soundSpriteongreen", Sprite(sprites.SoundOnImage));
		// The high and low buttons select Fantastic and Fastest and save 1 and 3, while a first
		// launch saves 2.
		Do("send ImageSpriteChange qualityhighs");
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.Quality));
		Assert.Equal("qualityHighgreen", Sprite(sprites.qualityHigh));
		Do("send ImageSpriteChange qualitylows");
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnum.Quality));
		Assert.Equal("qualityHighgray", Sprite(sprites.qualityHigh));
		Do("send Menu Settingsout");
		Assert.False(menu.SettingsPageActive);
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void EachSocialButtonOfTheGiftBoxPaysAndMarksItsKey()
	{
		Menu menu = MenuPage();
		Do("send Menu Giftboxin");
		Assert.True(menu.FreePageActive);
		Do("send ImageSpriteChange Facebookshare");
		Do("send ImageSpriteChange Youtubesub");
		Do("send ImageSpriteChange googlelike");
		Do("send ImageSpriteChange gamedownstart");
		// Four rewards of 2500 on top of the starting 500 give 500 + 4 × 2500 = 10500, and the
		// coin label must show the same number.
		Assert.Equal(500 + 4 * 2500, Coins());
		Assert.Equal("10500", menu.Totalscore.text);
		foreach (string key in new[] { GameEnum.FBShare, GameEnum.Youtube, GameEnum.Googlepluse, GameEnum.GDown })
			Assert.Equal("true", PlayerPrefs.GetString(key));
		Assert.Equal("fbShare2", Sprite(Part<ImageSpriteChange>().fbshare));
		Do("send Menu Giftboxout");
		Assert.False(menu.FreePageActive);
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void TheGiftBoxOpensWhileAnyRewardIsLeftAndNotAfterAll()
	{
		Menu menu = MenuPage();
		Do("send Menu Giftboxin");
		Do("send ImageSpriteChange Facebookshare");
		Do("send Menu Giftboxout");
		// After only one reward is taken the box still opens. After all four are taken it stays
		// shut and the menu page remains.
		Do("send Menu Giftboxin");
		Assert.True(menu.FreePageActive);
		Do("send ImageSpriteChange Youtubesub");
		Do("send ImageSpriteChange googlelike");
		Do("send ImageSpriteChange gamedownstart");
		Do("send Menu Giftboxout");
		Do("send Menu Giftboxin");
		Assert.False(menu.FreePageActive);
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void APopupOpenedFromTheUpgradePageReturnsToItAlone()
	{
		Menu menu = MenuPage();
		Do("send Menu Upgradein");
		Do("send Menu Giftboxin");
		Do("send Menu Giftboxout");
		// Closing a gift box opened from the upgrade page goes back to the upgrade page and leaves
		// the main menu page closed.
		Assert.True(menu.Upgradeactive);
		Assert.False(menu.MenuPageActive);
	}

	[Fact]
	public void TheOfferZoneShowsTheSavedOffer()
	{
		Menu menu = MenuPage();
		ImageSpriteChange sprites = Part<ImageSpriteChange>();
		Do("send Menu Offerzonein");
		Assert.True(menu.OfferPageActive);
		// With no saved offer count the zone shows offer1. A count of 2 switches it to offer2, and
		// a count of 3, in the next test, keeps the zone shut.
		Assert.Equal("offer1", Sprite(sprites.offer1image));
		Assert.Equal("offer1buy", Sprite(sprites.offer1buyimage));
		Do("send Menu Offerbuy");
		// Offerbuy is checked only through its log line.
		Assert.True(Printed("offer1......"));
		Do("send Menu Offerzoneout");
		Assert.True(menu.MenuPageActive);
		PlayerPrefs.SetInt(GameEnum.offercounts, 2);
		Do("send Menu Offerzonein");
		Assert.Equal("offer2", Sprite(sprites.offer1image));
	}

	[Fact]
	public void NoOfferZoneOnceTheOffersAreUsedUp()
	{
		PlayerPrefs.SetInt(GameEnum.offercounts, 3);
		Menu menu = MenuPage();
		Do("send Menu Offerzonein");
		Assert.False(menu.OfferPageActive);
	}

	[Fact]
	public void DayOnePaysAndStartsTheCountdownWhichDayTwoWaitsFor()
	{
		OpenMenu();
		Menu menu = Part<Menu>();
		Do("send Menu DailyChallengein");
		Assert.True(menu.Dailypageactive);
		Do("send Menu Dailybonus1claim");
		// Day one pays 500, taking the total from 500 to 1000. It also saves day 2 and sets
		// dayover to 0.
		Assert.Equal(1000, Coins());
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.DailyBonus));
		Assert.Equal(0, PlayerPrefs.GetInt("dayover"));
		Player.Wait(0.6f);
		Assert.False(menu.Dailypageactive);
		Assert.True(menu.TapPageActive);
		// The countdown shows a full day, or just under one if a second ticked over during the
		// test.
		Assert.Matches(@"^(24:00:00|23:59:\d\d)$", TimmerHandler.Instance.textMesh.text);
		Do("send Menu DailyChallengein");
		Do("send Menu Dailybonus2claim");
		// Claiming day two straight away is refused, so the total stays at 1000.
		Assert.Equal(1000, Coins());

		// Moving timestart back 24 hours makes the next frame set dayover to 1. Day two then pays
		// 1000, taking the total from 1000 to 2000, and saves day 3.
		PlayerPrefs.SetInt("timestart", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 24 * 60 * 60);
		Player.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("dayover"));
		Do("send Menu Dailybonus2claim");
		Assert.Equal(2000, Coins());
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnum.DailyBonus));
	}

	[Fact]
	public void TheDailyPopupReturnsToTheMenuAndDaySixEndsTheBonus()
	{
		PlayerPrefs.SetInt(GameEnum.DailyBonus, 6);
		Menu menu = MenuPage();
		Do("send Menu DailyChallengein");
		Do("send Menu Dailybonus6claim");
		// With day 6 saved, the claim pays 8000 on top of 500, giving 8500. Opening the daily page
		// afterwards leaves it closed.
		Assert.Equal(8500, Coins());
		Player.Wait(1.1f);
		Assert.True(menu.MenuPageActive);
		Do("send Menu DailyChallengein");
		Assert.False(menu.Dailypageactive);
	}

	[Fact]
	public void StorePurchasesStayUnpaidAndGrantNothing()
	{
		Menu menu = MenuPage();
		Do("send Menu Storein");
		Assert.True(menu.Storepageactive);
		for (int i = 1; i <= 7; i++) Do("send Menu Buy" + i + "store");
		// Each of the seven buttons logs one purchase call that ends in "not paid". No coins, car
		// unlock or ad removal follow.
		Assert.Equal(7, Player.Output.FindAll(line => line.StartsWith("GoogleIAB.purchaseProduct") && line.EndsWith(": not paid")).Count);
		Assert.Equal(500, Coins());
		Assert.Equal("false", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
		Do("send Menu Storeout");
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void TheUpgradePageBrowsesTheCarsAndDimsTheArrowsAtTheEnds()
	{
		Menu menu = MenuPage();
		ImageSpriteChange sprites = Part<ImageSpriteChange>();
		Do("send Menu Upgradein");
		Assert.True(menu.Upgradeactive);
		Do("send ImageSpriteChange NextCar");
		Assert.Equal("cardetails2", Sprite(sprites.cardetails));
		Assert.Equal("carbuy2", Sprite(sprites.carbuy));
		Assert.True(sprites.AllCars[1].activeSelf);
		Assert.False(sprites.AllCars[0].activeSelf);
		Do("send ImageSpriteChange PrevCar");
		Assert.Equal("cardetails1", Sprite(sprites.cardetails));
		// Car 1 is unlocked from the first launch, so its button shows the drive sprite instead of
		// a buy sprite.
		Assert.Equal("cardrive", Sprite(sprites.carbuy));
		Player.Wait(0.7f);
		// On the first car the previous arrow fades to alpha 0.2 once the wait is over.
		Assert.Equal(0.2f, Alpha(menu.Prevcar), 3);
		// From car 1, nine presses reach car 10 and the tenth goes no further. The next arrow dims
		// and the previous arrow returns to full alpha.
		for (int i = 0; i < 10; i++) Do("send ImageSpriteChange NextCar");
		Player.Wait(0.7f);
		Assert.Equal("cardetails10", Sprite(sprites.cardetails));
		Assert.Equal(0.2f, Alpha(menu.Nextcar), 3);
		Assert.Equal(1, Alpha(menu.Prevcar));
		Do("send Menu upgradeout");
		Assert.False(menu.Upgradeactive);
	}

	[Fact]
	public void ALockedCarIsBoughtOnlyWhenTheCoinsShownCoverItThenItDrives()
	{
		Menu menu = MenuPage();
		Do("send Menu Upgradein");
		Do("send ImageSpriteChange NextCar");
		// Car 2 can't be bought with 500 coins. The 2500 share reward raises the total to 3000,
		// and unlocking then costs 1000, leaving 2000.
		Do("send ImageSpriteChange UnlockCar");
		Assert.Equal("false", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal(500, Coins());
		Do("send ImageSpriteChange Facebookshare");
		Do("send ImageSpriteChange UnlockCar");
		Assert.Equal("true", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal(2000, Coins());
		Assert.Equal("2000", menu.Totalscore.text);
		Player.Wait(0.5f);
		Assert.Equal("cardrive", Part<ImageSpriteChange>().carbuy.sprite.name);
		// Pressing the button again on an unlocked car drives it. The city loads with vehicle 2
		// chosen, and the car controller reads car2.
		Do("send ImageSpriteChange UnlockCar");
		WaitFor("CityGame");
		// LastIndexOf gives the position of the latest matching log line, so this checks that
		// Loading was logged before CityGame.
		Assert.True(Output("Scene Loading") < Output("Scene CityGame"));
		Assert.Equal(2, Menu.mee.currentvehicle);
		Assert.Equal("car2", Get("RCCCarControllerV2"));
	}

	static int Output(string line) { return Player.Output.LastIndexOf(line); }

	[Fact]
	public void TheUnlockAllPopupOpensAndCloses()
	{
		Menu menu = MenuPage();
		Do("send Menu Unlockcarsin");
		Assert.True(menu.Unlockcarsactive);
		Assert.True(menu.unlockpage.enabled);
		// The menu page is checked as closed after the popup's wait.
		Player.Wait(0.6f);
		Assert.False(menu.MenuPageActive);
		Do("send Menu Unlockcarsout");
		Assert.False(menu.Unlockcarsactive);
		Assert.True(menu.MenuPageActive);
	}

	[Fact]
	public void TheRatePopupsOpenOnTheThirdOpenAndTheRewardPaysOnce()
	{
		PlayerPrefs.SetInt("dayover", 0);
		PlayerPrefs.SetInt("timestart", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		// A launch raises the open count from 2 to 3. That third open is when Ratemepopup opens
		// the rate popup, while the plain first launch in the last test leaves the count at 1.
		PlayerPrefs.SetInt(GameEnum.appopencount, 2);
		OpenMenu();
		Menu menu = Part<Menu>();
		Do("send Menu Ratemepopup");
		Assert.True(menu.Rateactive);
		Assert.True(menu.Rateme1.enabled);
		Do("send Menu Ratemepopup1out");
		Assert.True(menu.TapPageActive);
		Do("send Menu Ratemepopup2in");
		Assert.True(menu.Rateme2.enabled);
		Do("send Menu Ratemepopup2out");
		Do("send Menu Ratemepopup3in");
		Assert.True(menu.Rateme3.enabled);
		Do("send Menu Ratemepopup3out");
		Assert.False(menu.Rateactive);
		Do("send Menu Ratemeout");
		// Ratemeout is sent twice but pays 2500 only once: 500 + 2500 = 3000.
		Do("send Menu Ratemeout");
		Assert.Equal(3000, Coins());
		Do("send Menu Ratemelink");
		// The rate link and the share button are checked only through their logged OpenURL lines.
		Assert.True(Printed("OpenURL https://play.google.com/store/apps/details?id=com.driving.parking.game"));
		Do("send Menu ShareAll");
		Assert.True(Printed("OpenURL https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.driving.parking.game"));
	}

	[Fact]
	public void NoRatePopupOnOtherOpens()
	{
		OpenMenu();
		Do("send Menu Ratemepopup");
		Assert.False(Part<Menu>().Rateactive);
	}
}
