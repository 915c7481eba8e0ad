using UnityEngine;

public class DailyBonus : MonoBehaviour {

	// Use this for initialization
	void Start () {

		dayCheck ();



	}
	
	public void dayCheck() {
		
		// On the first run the current time is stored, so the difference is 0 and no reward is
		// given.
		if (!PlayerPrefs.HasKey("PlayDate")) {
			PlayerPrefs.SetString("PlayDate", System.DateTime.Now.ToString());
		}
		string firstPlayDate = PlayerPrefs.GetString("PlayDate");
		// Written and parsed with the current culture's date format, so both must use the same
		// culture.
		System.DateTime oldDate = System.Convert.ToDateTime(firstPlayDate);
		System.DateTime newDate = System.DateTime.Now;
		
		// Days counts whole days only: 23 hours gives 0, 1 day 5 hours gives 1.
		System.TimeSpan difference = newDate.Subtract(oldDate);
		
		Debug.Log ("difference: " + difference.Days);
		
		// if a day or more has passed since the stored play date, give the reward
		if (difference.Days >= 1) {
			
			Debug.Log ("Gift Reward!");
			
			// save today as the new "play day"
			string newPlayDate = System.Convert.ToString(newDate);
			PlayerPrefs.SetString("PlayDate", newPlayDate);
		
		}
		
	}



}
