using UnityEngine;

/// <summary>
/// On each car: every collision while the game runs takes one of the level's three crashes, and
/// the last one sets LevelFail, which Parking handles and clears.
/// </summary>
public class crash : MonoBehaviour {

	public static int crashcount;
	public static bool LevelFail;

	void Start()
	{
		crashcount = 3;
	}

	void OnCollisionEnter(Collision collision)
	{
		if (RCCCarChange.GameStart && crashcount > 0)
		{
			crashcount--;
			Citylevels.mee.audioSource.PlayOneShot(Citylevels.mee.Crashaudio, 0.7f);
			if (crashcount == 0)
			{
				LevelFail = true;
			}
		}
	}
}
