/*
 * Gathers string key names as static fields of a component so code can refer to one shared
 * spelling; the component itself has no behaviour.
 */
using UnityEngine;

public class GameEnum : MonoBehaviour {

	/// <summary>
	/// These are plain static fields, not const or readonly, so any assignment changes the value
	/// every reader sees.
	/// </summary>
	public static string tutorialmode = "tutorialmode";
	public static string levelnumber = "LevelNumber";
	public static string TotalCoins = "TotalCoins";
	public static string TotalAllCoins = "TotalAllCoins";
	public static string TopSpeed = "TopSpeed";
	public static string Rateme = "Rateme";
 	public static string menucount = "MenuCount";
	public static string appopencount = "AppopenCount";
	public static string googlesigninpop = "Googlesignin";
	public static string FBShare = "FBShare";
	public static string Youtube = "YouTube";
	public static string Googlepluse = "Googlepluse";
	public static string GDown = "GDown";
	public static string DailyBonus = "DailyBonus";
	public static string offercounts = "offercount";
	/// <summary>
	/// Ten per-car unlock names numbered 1 to 10, with a separate name for unlocking all cars
	/// below.
	/// </summary>
	public static string Unlockcar1 = "Unlockcar1";
	public static string Unlockcar2 = "Unlockcar2";
	public static string Unlockcar3 = "Unlockcar3";
	public static string Unlockcar4 = "Unlockcar4";
	public static string Unlockcar5 = "Unlockcar5";
	public static string Unlockcar6 = "Unlockcar6";
	public static string Unlockcar7 = "Unlockcar7";
	public static string Unlockcar8 = "Unlockcar8";
	public static string Unlockcar9 = "Unlockcar9";
	public static string Unlockcar10 = "Unlockcar10";
	public static string Unlockallcars = "UnlockAllCars";
	public static string Quality = "Quality";
	public static string Soundon = "Soundon";


	/// <summary>
	/// Has no initializer, so it stays null until some code assigns it.
	/// </summary>
	public static string vehiclenumber;

	void Start () {
		
	}
}
