/*
 * Checks the launch order and first-run defaults, the configured menu ad, the choice between ad
 * services and the loading screen's timing. Each class starts fresh from the base constructor. The
 * launch test also points the player at one temporary prefs file, so a second, simulated launch
 * reads what the first one saved. The other tests read the defaults a first launch stores, such as
 * the coin total and the ad configuration.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void FirstLaunchPlaysTheTutorialAndALaterOneOpensTheMenu()
	{
		// The temporary file holds the prefs for both launches and is deleted at the end.
		string file = Path.GetTempFileName();
		Player.PrefsFile = file;
		Launch();
		// A first launch passes through Splash, start and Loading to the tutorial city. It stores
		// car 1 unlocked, car 2 locked, 500 coins, level 1, quality 2, sound on and an open count
		// of 1.
		Assert.Equal(new[] { "Scene Splash", "Scene start", "Scene Loading", "Scene CityGame" }, Player.Output.Where(l => l.StartsWith("Scene ")));
		Assert.Equal("true", PlayerPrefs.GetString("Unlockcar1"));
		Assert.Equal("false", PlayerPrefs.GetString("Unlockcar2"));
		Assert.Equal(500, PlayerPrefs.GetInt(GameEnum.TotalCoins));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.levelnumber));
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.Quality));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.Soundon));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnum.appopencount));
		// Moving car1 to the origin and waiting 1.2 s ends the tutorial, which saves the mode as
		// "true".
		Do("move car1 0 0 0");
		Player.Wait(1.2f);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnum.tutorialmode));

		// Repeating the constructor's steps and reusing the same file makes this a second launch.
		// That launch opens the menu and raises the open count to 2.
		Player.Reset();
		Scenes.Register();
		Player.PrefsFile = file;
		PlayerPrefs.SetInt("dayover", 0);
		PlayerPrefs.SetInt("timestart", (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		Launch();
		Assert.Equal("Menu", Player.Scene);
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnum.appopencount));
		File.Delete(file);
	}
}

public class MenuAdTests : GameTest
{
	const string AdLink = "OpenURL https://play.google.com/store/apps/details?id=com.samplestudio.promoted";

	/// <summary>
	/// Counts the GUITexture objects in the scene, which is how a shown menu ad is counted.
	/// </summary>
	static int AdsShown() { return UnityEngine.Object.FindObjectsOfType(typeof(GUITexture)).Length; }

	[Fact]
	public void TheAdConfigIsReadAndEveryThirdCallShowsTheAdWhoseClickOpensItsLink()
	{
		OpenMenu();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.samplestudio.promoted", GameConfigs.menuAdClickLink);
		// Calls 1 and 4 show the ad, while calls 2 and 3 add none. A click at the centre logs its
		// link and removes it.
		Do("send GameConfigs showOurAd");
		Assert.Equal(1, AdsShown());
		Assert.Equal("menuad.png", Part<GUITexture>().texture.name);
		Do("send GameConfigs showOurAd");
		Do("send GameConfigs showOurAd");
		Assert.Equal(1, AdsShown());
		Do("click 640 360");
		Player.Frame();
		Assert.True(Printed(AdLink));
		Assert.Equal(0, AdsShown());
		Do("send GameConfigs showOurAd");
		Assert.Equal(1, AdsShown());
	}

	[Fact]
	public void AConfigThatCannotBeReadIsOnlyLogged()
	{
		Player.Load("Splash");
		// The path is swapped just after Splash loads, so the read fails, the error is logged and
		// the click link stays unset.
		GameConfigs.mee.xmlPaths3 = "file:///nowhere/MenuAdForAll_Android.xml";
		Player.Wait(0.5f);
		Assert.Contains(Player.Output, line => line.StartsWith("Unity XMl S3 ERROR111: "));
		Assert.Equal("", GameConfigs.menuAdClickLink);
	}
}

public class AdTests : GameTest
{
	[Fact]
	public void NoAdOnTheFirstResultThenAdMobWhenReadyElseTheOtherService()
	{
		OpenMenu();
		// The first call shows nothing, the second the interstitial and the third the other
		// service.
		Do("send GameConfigs ShowAd");
		Assert.DoesNotContain("AdMob interstitial", Player.Output);
		Do("send GameConfigs ShowAd");
		Assert.True(Printed("AdMob interstitial"));
		Do("send GameConfigs ShowAd");
		Assert.True(Printed("Advertisement.Show"));
	}

	[Fact]
	public void NoAdsOnceNoAdsIsBought()
	{
		OpenMenu();
		// With NoAdsBuy at 1, neither ad call logs anything.
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Do("send GameConfigs ShowAd");
		Do("send GameConfigs ShowAd");
		Assert.DoesNotContain(Player.Output, line => line == "AdMob interstitial" || line == "Advertisement.Show");
	}

	[Fact]
	public void MoreGamesOpensTheDevelopersPage()
	{
		OpenMenu();
		Do("send GameConfigs ShowMoreGames");
		Do("send Menu MoreGames");
		// The config call and the menu button each open the same developer page, so the line
		// appears twice.
		Assert.Equal(2, Player.Output.Count(line => line == "OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio"));
	}
}

public class LoadingTests : GameTest
{
	[Fact]
	public void LoadingShowsTheDonePanelAfterASecondThenLoadsTheNamedScene()
	{
		startapp.LoadLevel = "LevelFail";
		Player.Load("Loading");
		// After 0.5 s the done panel is still off and the dots have turned. By 1.1 s the done
		// panel is on and the wait canvas off, and by 1.6 s the scene named by startapp.LoadLevel
		// is loaded.
		Player.Wait(0.5f);
		Assert.Equal("False", Get("Loading.parkdonecanvas.enabled"));
		Assert.NotEqual(Quaternion.identity, Part<Loading>().waitdots.transform.rotation);
		Player.Wait(0.6f);
		Assert.Equal("True", Get("Loading.parkdonecanvas.enabled"));
		Assert.Equal("False", Get("Loading.waitcanvas.enabled"));
		Player.Wait(0.5f);
		Assert.Equal("LevelFail", Player.Scene);
	}
}
