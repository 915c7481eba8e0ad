using UnityEngine;

/// <summary>
/// The 24-hour countdown of the daily bonus. "timestart" holds the start in seconds since 1970;
/// while "dayover" is 0 the text shows the time left, and once 24 hours have passed "dayover" is
/// set to 1 so the next day can be claimed.
/// </summary>
public class TimmerHandler : MonoBehaviour {

	public static TimmerHandler Instance;
	public TextMesh textMesh;

	const int daylength = 24 * 60 * 60;

	void Awake()
	{
		Instance = this;
	}

	public void SetToTimeCounter()
	{
		PlayerPrefs.SetInt("timestart", (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
	}

	void Update()
	{
		if (PlayerPrefs.GetInt("dayover") == 0)
		{
			long left = daylength - (System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - PlayerPrefs.GetInt("timestart"));
			if (left <= 0)
			{
				PlayerPrefs.SetInt("dayover", 1);
				textMesh.text = "";
			}
			else
			{
				textMesh.text = string.Format("{0:00}:{1:00}:{2:00}", left / 3600, left / 60 % 60, left % 60);
			}
		}
	}
}
