/*
 * Drives a menu screen's UI state: sound on/off toggles, three quality presets, an offer banner, a
 * car browser with purchase and launch, one-time-style coin rewards for four link buttons, and a
 * six-day bonus strip. Settings and progress live in PlayerPrefs as "true"/"false" strings and
 * ints. The shared Menu.mee instance supplies the coin label, the arrow and equip buttons, and the
 * Upgradeactive gate. Start resets the static counters, dims the previous arrow and calls
 * statuscheck, which restores sprites, volume and quality from PlayerPrefs. The car browser keeps
 * its position in the static upgradecount, and NextCar, PrevCar and UnlockCar all index their
 * arrays by it, so those arrays must stay parallel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageSpriteChange : MonoBehaviour
{
	/// <summary>
	/// Static handle assigned in Awake so other scripts can reach this component; if more than one
	/// instance wakes, the last one wins.
	/// </summary>
	public static ImageSpriteChange myScript;

	public Image SoundOnImage;

	public Image SoundOffImage;

	public Image qualityHigh;

	public Image qualityMid;

	public Image qualityLow;

	public Image offer1image;

	public Image offer1buyimage;

	public Image cardetails;

	public Image carbuy;

	public Image fbshare;

	public Image youtube;

	public Image googlepluse;

	public Image GDownload;

	public Image dailybonus1;

	public Image dailybonus2;

	public Image dailybonus3;

	public Image dailybonus4;

	public Image dailybonus5;

	public Image dailybonus6;

	public Image signdisplay;

	public Sprite signin;

	public Sprite signout;

	public Sprite dailyactive;

	public Sprite dailyemty;

	public Sprite climdone;

	public Sprite soundSpriteongreen;

	public Sprite soundSpriteongray;

	public Sprite soundSpriteoffgreen;

	public Sprite soundSpriteoffgray;

	public Sprite qualityHighgreen;

	public Sprite qualityHighgray;

	public Sprite qualityMidgreen;

	public Sprite qualityMidgray;

	public Sprite qualityLowgreen;

	public Sprite qualityLowgray;

	public Sprite offer1;

	public Sprite offer2;

	public Sprite offer3;

	public Sprite offer4;

	public Sprite offer1buy;

	public Sprite offer2buy;

	public Sprite offer3buy;

	public Sprite offer4buy;

	public Sprite fbShare1;

	public Sprite fbShare2;

	public Sprite youtube1;

	public Sprite youtube2;

	public Sprite Gplus1;

	public Sprite Gplus2;

	public Sprite Gamedown1;

	public Sprite Gamedown2;

	/// <summary>
	/// Indexed by upgradecount, which ranges over 0..9, so this array needs at least ten entries.
	/// </summary>
	public Sprite[] cardetailsall;

	/// <summary>
	/// Parallel to cardetailsall. Entry 0 also serves as the sprite shown for any car that is
	/// already owned.
	/// </summary>
	public Sprite[] carbuyall;

	/// <summary>
	/// Car models indexed by upgradecount. Only the current one is kept active as the browser
	/// moves.
	/// </summary>
	public GameObject[] AllCars;

	/// <summary>
	/// Price of each car, indexed by upgradecount and compared against the coin total parsed in
	/// UnlockCar.
	/// </summary>
	public int[] Carprice;

	public static int soundnum;

	/// <summary>
	/// Chooses which of the four offer sprite pairs offerdisplay shows; Start sets it to 1.
	/// </summary>
	public static int offercount;

	/// <summary>
	/// Index of the car currently shown. NextCar and PrevCar keep it within 0..9, and Start resets
	/// it to 0.
	/// </summary>
	public static int upgradecount;

	private int price;

	/// <summary>
	/// Filled by parsing the on-screen coin label in UnlockCar, not by reading PlayerPrefs.
	/// </summary>
	private int totalcoins;

	private bool allcoins;

	private Vector3 scaleValue;

	private Vector3 newScaleValue;

	private AlphaScript nextfade;

	private AlphaScript prevfade;

	private void Awake()
	{
		// Set in Awake so it is ready before any Start method in the scene reads it.
		ImageSpriteChange.myScript = this;
	}

	private void Start()
	{
		ImageSpriteChange.soundnum = 1;
		ImageSpriteChange.offercount = 1;
		ImageSpriteChange.upgradecount = 0;
		// Uses the sound flag held by another class first. statuscheck later overrides these
		// sprites when the pref holds exactly "true" or "false".
		if (ImageSpriteChangelvlcomplete.sound)
		{
			this.SoundOnImage.GetComponent<Image>().sprite = this.soundSpriteongreen;
			this.SoundOffImage.GetComponent<Image>().sprite = this.soundSpriteoffgray;
		}
		else
		{
			this.SoundOnImage.GetComponent<Image>().sprite = this.soundSpriteongray;
			this.SoundOffImage.GetComponent<Image>().sprite = this.soundSpriteoffgreen;
		}
		this.nextfade = Menu.mee.Nextcar.GetComponent<AlphaScript>();
		this.prevfade = Menu.mee.Prevcar.GetComponent<AlphaScript>();
		// This is always true here, since upgradecount was just set to 0, so the previous arrow
		// always starts dimmed to 0.2 alpha.
		if (ImageSpriteChange.upgradecount == 0)
		{
			this.prevfade.AlphaValue = 0.2f;
			this.prevfade.Alphatime = 0.6f;
			this.prevfade.AlphFade();
		}
		// statuscheck runs last, so its PlayerPrefs-based sound sprites and volume win over those
		// set above.
		this.statuscheck();
	}

	private void Update()
	{
	}

	/// <summary>
	/// Pops a button: it grows over 0.1s, then after a 0.05s delay it tweens back to the captured
	/// scale over 0.1s. Trace: scale (1,1,1) targets (1.055,1.055,2), since z adds the object's own
	/// z. The scale is captured at call time, so a press during an unfinished tween captures the
	/// enlarged scale as the rest size.
	/// </summary>
	public void callButtonAnim(GameObject obj)
	{
		this.scaleValue = obj.transform.localScale;
		this.newScaleValue = this.scaleValue + new Vector3(0.055f, 0.055f, obj.transform.localScale.z);
		iTween.ScaleTo(obj, iTween.Hash(new object[]
		{
			"scale",
			this.newScaleValue,
			"time",
			0.1f,
			"easetype",
			iTween.EaseType.easeOutBack
		}));
		iTween.ScaleTo(obj, iTween.Hash(new object[]
		{
			"scale",
			this.scaleValue,
			"time",
			0.1f,
			"delay",
			0.05f,
			"easetype",
			iTween.EaseType.linear
		}));
	}

	public void soundoff()
	{
		// Acts only when the pref is exactly "true", so a repeated press, or a pref holding any
		// other value, changes nothing. It updates both the pref and
		// ImageSpriteChangelvlcomplete.sound so the two stay in step.
		if (PlayerPrefs.GetString(GameEnum.Soundon) == "true")
		{
			this.callButtonAnim(Menu.mee.soundoffgray.gameObject);
			AudioListener.volume = 0f;
			PlayerPrefs.SetString(GameEnum.Soundon, "false");
			ImageSpriteChangelvlcomplete.sound = false;
			this.SoundOnImage.GetComponent<Image>().sprite = this.soundSpriteongray;
			this.SoundOffImage.GetComponent<Image>().sprite = this.soundSpriteoffgreen;
		}
	}

	public void soundon()
	{
		// Mirror of soundoff: acts only when the pref is exactly "false", and restores full
		// volume.
		if (PlayerPrefs.GetString(GameEnum.Soundon) == "false")
		{
			this.callButtonAnim(Menu.mee.soundongreen.gameObject);
			ImageSpriteChangelvlcomplete.sound = true;
			PlayerPrefs.SetString(GameEnum.Soundon, "true");
			AudioListener.volume = 1f;
			this.SoundOnImage.GetComponent<Image>().sprite = this.soundSpriteongreen;
			this.SoundOffImage.GetComponent<Image>().sprite = this.soundSpriteoffgray;
		}
	}

	/// <summary>
	/// Each quality method applies a preset, shows its own button green and the other two gray, and
	/// stores code 1, 2 or 3 under GameEnum.Quality for statuscheck to replay.
	/// </summary>
	public void qualityhighs()
	{
		this.callButtonAnim(this.qualityHigh.gameObject);
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		this.qualityHigh.GetComponent<Image>().sprite = this.qualityHighgreen;
		this.qualityMid.GetComponent<Image>().sprite = this.qualityMidgray;
		this.qualityLow.GetComponent<Image>().sprite = this.qualityLowgray;
		PlayerPrefs.SetInt(GameEnum.Quality, 1);
	}

	public void qualitymids()
	{
		this.callButtonAnim(this.qualityMid.gameObject);
		QualitySettings.currentLevel = QualityLevel.Good;
		this.qualityHigh.GetComponent<Image>().sprite = this.qualityHighgray;
		this.qualityMid.GetComponent<Image>().sprite = this.qualityMidgreen;
		this.qualityLow.GetComponent<Image>().sprite = this.qualityLowgray;
		PlayerPrefs.SetInt(GameEnum.Quality, 2);
	}

	public void qualitylows()
	{
		this.callButtonAnim(this.qualityLow.gameObject);
		QualitySettings.currentLevel = QualityLevel.Fastest;
		this.qualityHigh.GetComponent<Image>().sprite = this.qualityHighgray;
		this.qualityMid.GetComponent<Image>().sprite = this.qualityMidgray;
		this.qualityLow.GetComponent<Image>().sprite = this.qualityLowgreen;
		PlayerPrefs.SetInt(GameEnum.Quality, 3);
	}

	public void offerdisplay()
	{
		// Values other than 1 to 4 leave both images as they were.
		if (ImageSpriteChange.offercount == 1)
		{
			this.offer1image.GetComponent<Image>().sprite = this.offer1;
			this.offer1buyimage.GetComponent<Image>().sprite = this.offer1buy;
		}
		if (ImageSpriteChange.offercount == 2)
		{
			this.offer1image.GetComponent<Image>().sprite = this.offer2;
			this.offer1buyimage.GetComponent<Image>().sprite = this.offer2buy;
		}
		if (ImageSpriteChange.offercount == 3)
		{
			this.offer1image.GetComponent<Image>().sprite = this.offer3;
			this.offer1buyimage.GetComponent<Image>().sprite = this.offer3buy;
		}
		if (ImageSpriteChange.offercount == 4)
		{
			this.offer1image.GetComponent<Image>().sprite = this.offer4;
			this.offer1buyimage.GetComponent<Image>().sprite = this.offer4buy;
		}
	}

	public void NextCar()
	{
		// The loop body runs exactly once. Trace with upgradecount 3: i=-1<3, the body sets i to
		// 3, the count becomes 4, i++ gives 4, and 4<4 ends the loop. Without an increment, i ends
		// at count+1.
		for (int i = -1; i < ImageSpriteChange.upgradecount; i++)
		{
			this.callButtonAnim(Menu.mee.Nextcar.gameObject);
			i = ImageSpriteChange.upgradecount;
			// The bound of 9 keeps the index inside the arrays. Nothing moves while
			// Menu.mee.Upgradeactive is false, though the button still pops.
			if (ImageSpriteChange.upgradecount < 9 && Menu.mee.Upgradeactive)
			{
				ImageSpriteChange.upgradecount++;
				this.cardetails.GetComponent<Image>().sprite = this.cardetailsall[ImageSpriteChange.upgradecount];
				// The PlayerPrefs key is 1-based: index 4 reads "Unlockcar5". A locked car shows
				// its own buy sprite, and an owned car shows carbuyall[0].
				if (PlayerPrefs.GetString("Unlockcar" + (ImageSpriteChange.upgradecount + 1)) == "false")
				{
					this.carbuy.GetComponent<Image>().sprite = this.carbuyall[ImageSpriteChange.upgradecount];
				}
				else
				{
					this.carbuy.GetComponent<Image>().sprite = this.carbuyall[0];
				}
				this.prevfade.AlphaValue = 1f;
				this.prevfade.Alphatime = 0.6f;
				this.prevfade.AlphFade();
				// Shows the new car and hides both neighbours; the right neighbour exists only
				// below index 9.
				this.AllCars[ImageSpriteChange.upgradecount].gameObject.SetActive(true);
				this.AllCars[ImageSpriteChange.upgradecount - 1].gameObject.SetActive(false);
				if (ImageSpriteChange.upgradecount < 9)
				{
					this.AllCars[ImageSpriteChange.upgradecount + 1].gameObject.SetActive(false);
				}
			}
			// At the last car the next arrow dims to 0.2. PrevCar restores it to 1.
			if (ImageSpriteChange.upgradecount == 9)
			{
				this.nextfade.AlphaValue = 0.2f;
				this.nextfade.Alphatime = 0.6f;
				this.nextfade.AlphFade();
			}
		}
	}

	public void PrevCar()
	{
		// Same single pass as NextCar. Trace with count 3: i becomes 3, the count becomes 2, i++
		// gives 4, and the loop ends.
		for (int i = -1; i < ImageSpriteChange.upgradecount; i++)
		{
			this.callButtonAnim(Menu.mee.Prevcar.gameObject);
			i = ImageSpriteChange.upgradecount;
			if (ImageSpriteChange.upgradecount > 0 && Menu.mee.Upgradeactive)
			{
				ImageSpriteChange.upgradecount--;
				this.cardetails.GetComponent<Image>().sprite = this.cardetailsall[ImageSpriteChange.upgradecount];
				if (PlayerPrefs.GetString("Unlockcar" + (ImageSpriteChange.upgradecount + 1)) == "false")
				{
					this.carbuy.GetComponent<Image>().sprite = this.carbuyall[ImageSpriteChange.upgradecount];
				}
				else
				{
					this.carbuy.GetComponent<Image>().sprite = this.carbuyall[0];
				}
				this.nextfade.AlphaValue = 1f;
				this.nextfade.Alphatime = 0.6f;
				this.nextfade.AlphFade();
				this.AllCars[ImageSpriteChange.upgradecount].gameObject.SetActive(true);
				this.AllCars[ImageSpriteChange.upgradecount + 1].gameObject.SetActive(false);
				// The left neighbour exists only above index 0.
				if (ImageSpriteChange.upgradecount > 0)
				{
					this.AllCars[ImageSpriteChange.upgradecount - 1].gameObject.SetActive(false);
				}
			}
			if (ImageSpriteChange.upgradecount == 0)
			{
				this.prevfade.AlphaValue = 0.2f;
				this.prevfade.Alphatime = 0.6f;
				this.prevfade.AlphFade();
			}
		}
	}

	public void UnlockCar()
	{
		// Single pass: upgradecount is not changed in the body, so i becomes upgradecount+1 after
		// the increment and the loop ends.
		for (int i = -1; i < ImageSpriteChange.upgradecount; i++)
		{
			this.callButtonAnim(Menu.mee.Equip.gameObject);
			i = ImageSpriteChange.upgradecount;
			this.price = this.Carprice[ImageSpriteChange.upgradecount];
			// If the label does not parse, TryParse leaves totalcoins at 0, which blocks any
			// purchase with a positive price.
			int.TryParse(Menu.mee.Totalscore.text, out this.totalcoins);
			// An owned car with Upgradeactive set stores the 1-based vehicle number in
			// Menu.mee.currentvehicle, names the target scene in startapp.LoadLevel, and loads the
			// "Loading" scene.
			if (i == ImageSpriteChange.upgradecount && PlayerPrefs.GetString("Unlockcar" + (i + 1)) == "true" && Menu.mee.Upgradeactive)
			{
				Menu.mee.currentvehicle = i + 1;
				startapp.LoadLevel = "CityGame";
				Application.LoadLevel("Loading");
			}
			// The purchase test comes after the launch test, so a car bought in this call is
			// launched only on the next press. This branch does not check Upgradeactive. Example:
			// price 5000 with 7000 coins sets the key to "true", and both the label and the pref
			// show 2000.
			if (i == ImageSpriteChange.upgradecount && this.Carprice[ImageSpriteChange.upgradecount] <= this.totalcoins && PlayerPrefs.GetString("Unlockcar" + (i + 1)) == "false")
			{
				print(PlayerPrefs.GetString("Unlockcar" + (i + 1)));
				PlayerPrefs.SetString("Unlockcar" + (i + 1), "true");
				this.totalcoins -= this.Carprice[ImageSpriteChange.upgradecount];
				Menu.mee.Totalscore.text = this.totalcoins.ToString();
				PlayerPrefs.SetInt(GameEnum.TotalCoins, this.totalcoins);
				// Shrinks the buy image to 0.1 over 0.4s. carunlock, invoked 0.3s later, grows it
				// back.
				iTween.ScaleTo(this.carbuy.gameObject, iTween.Hash(new object[]
				{
					"x",
					0.1f,
					"y",
					0.1f,
					"time",
					0.4f,
					"delay",
					0f,
					"easytype",
					iTween.EaseType.easeOutExpo
				}));
				base.Invoke("carunlock", 0.3f);
			}
		}
	}

	/// <summary>
	/// Grows the buy image to 0.8 over 0.5s and swaps in the owned sprite carbuyall[0].
	/// </summary>
	private void carunlock()
	{
		iTween.ScaleTo(this.carbuy.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.8f,
			"y",
			0.8f,
			"time",
			0.5f,
			"delay",
			0f,
			"easytype",
			iTween.EaseType.easeOutExpo
		}));
		this.carbuy.GetComponent<Image>().sprite = this.carbuyall[0];
	}

	/// <summary>
	/// Restores the UI from PlayerPrefs. Each reward button switches to its claimed sprite when its
	/// flag is "true", and only the exact strings "true" and "false" change the volume. Quality
	/// code 1 selects high, 2 selects mid, and any other value selects low, including the 0 that
	/// GetInt returns for a missing key. The chosen quality method also pops its button and
	/// rewrites the pref.
	/// </summary>
	private void statuscheck()
	{
		if (PlayerPrefs.GetString(GameEnum.FBShare) == "true")
		{
			this.fbshare.GetComponent<Image>().sprite = this.fbShare2;
		}
		if (PlayerPrefs.GetString(GameEnum.Youtube) == "true")
		{
			this.youtube.GetComponent<Image>().sprite = this.youtube2;
		}
		if (PlayerPrefs.GetString(GameEnum.Googlepluse) == "true")
		{
			this.googlepluse.GetComponent<Image>().sprite = this.Gplus2;
		}
		if (PlayerPrefs.GetString(GameEnum.GDown) == "true")
		{
			this.GDownload.GetComponent<Image>().sprite = this.Gamedown2;
		}
		if (PlayerPrefs.GetString(GameEnum.Soundon) == "true")
		{
			AudioListener.volume = 1f;
			this.SoundOnImage.GetComponent<Image>().sprite = this.soundSpriteongreen;
			this.SoundOffImage.GetComponent<Image>().sprite = this.soundSpriteoffgray;
		}
		if (PlayerPrefs.GetString(GameEnum.Soundon) == "false")
		{
			AudioListener.volume = 0f;
			this.SoundOnImage.GetComponent<Image>().sprite = this.soundSpriteongray;
			this.SoundOffImage.GetComponent<Image>().sprite = this.soundSpriteoffgreen;
		}
		print(PlayerPrefs.GetInt(GameEnum.Quality) + "ff");
		if (PlayerPrefs.GetInt(GameEnum.Quality) == 1)
		{
			this.qualityhighs();
		}
		else if (PlayerPrefs.GetInt(GameEnum.Quality) == 2)
		{
			this.qualitymids();
		}
		else
		{
			this.qualitylows();
		}
	}

	/// <summary>
	/// The four public handlers forward to the private reward methods below.
	/// </summary>
	public void Facebookshare()
	{
		this.fbsharestart();
	}

	public void Youtubesub()
	{
		this.youtubestart();
	}

	public void googlelike()
	{
		this.googlestart();
	}

	public void gamedownstart()
	{
		this.gdownstart();
	}

	/// <summary>
	/// Each reward method adds 2500 to the stored TotalCoins, mirrors the new total on the label,
	/// switches its button to the claimed sprite and stores its flag as "true". The flag is not
	/// read before adding, so every call adds 2500 again.
	/// </summary>
	private void fbsharestart()
	{
		PlayerPrefs.SetInt(GameEnum.TotalCoins, PlayerPrefs.GetInt(GameEnum.TotalCoins) + 2500);
		Menu.mee.Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		this.fbshare.GetComponent<Image>().sprite = this.fbShare2;
		PlayerPrefs.SetString(GameEnum.FBShare, "true");
	}

	private void youtubestart()
	{
		PlayerPrefs.SetInt(GameEnum.TotalCoins, PlayerPrefs.GetInt(GameEnum.TotalCoins) + 2500);
		Menu.mee.Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		this.youtube.GetComponent<Image>().sprite = this.youtube2;
		PlayerPrefs.SetString(GameEnum.Youtube, "true");
	}

	private void googlestart()
	{
		PlayerPrefs.SetInt(GameEnum.TotalCoins, PlayerPrefs.GetInt(GameEnum.TotalCoins) + 2500);
		Menu.mee.Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		this.googlepluse.GetComponent<Image>().sprite = this.Gplus2;
		PlayerPrefs.SetString(GameEnum.Googlepluse, "true");
	}

	private void gdownstart()
	{
		PlayerPrefs.SetInt(GameEnum.TotalCoins, PlayerPrefs.GetInt(GameEnum.TotalCoins) + 2500);
		Menu.mee.Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
		this.GDownload.GetComponent<Image>().sprite = this.Gamedown2;
		PlayerPrefs.SetString(GameEnum.GDown, "true");
	}

	/// <summary>
	/// DailyBonus 1 to 6 marks the current day. Earlier slots get climdone, and the current slot
	/// gets dailyactive when "dayover" is 1, otherwise dailyemty. Values outside 1 to 6 change
	/// nothing.
	/// </summary>
	public void checkdailybonus()
	{
		// Day 1 shows active without checking "dayover".
		if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 1)
		{
			this.dailybonus1.GetComponent<Image>().sprite = this.dailyactive;
		}
		if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 2)
		{
			if (PlayerPrefs.GetInt("dayover") == 1)
			{
				this.dailybonus2.GetComponent<Image>().sprite = this.dailyactive;
			}
			else
			{
				this.dailybonus2.GetComponent<Image>().sprite = this.dailyemty;
			}
			this.dailybonus1.GetComponent<Image>().sprite = this.climdone;
		}
		if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 3)
		{
			if (PlayerPrefs.GetInt("dayover") == 1)
			{
				this.dailybonus3.GetComponent<Image>().sprite = this.dailyactive;
			}
			else
			{
				// For days 3 to 6 when "dayover" is not 1, the timer text is moved in world x to
				// 2.1, 4.2, 6.3 or 8.3 over 0.01s after a 0.2s delay. Day 2 leaves it in place.
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash(new object[]
				{
					"x",
					2.1f,
					"time",
					0.01f,
					"delay",
					0.2f,
					"easytype",
					iTween.EaseType.easeOutExpo
				}));
				print(TimmerHandler.Instance.textMesh.transform.position.x);
				this.dailybonus3.GetComponent<Image>().sprite = this.dailyemty;
			}
			this.dailybonus1.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus2.GetComponent<Image>().sprite = this.climdone;
		}
		if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 4)
		{
			if (PlayerPrefs.GetInt("dayover") == 1)
			{
				this.dailybonus4.GetComponent<Image>().sprite = this.dailyactive;
			}
			else
			{
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash(new object[]
				{
					"x",
					4.2f,
					"time",
					0.01f,
					"delay",
					0.2f,
					"easytype",
					iTween.EaseType.easeOutExpo
				}));
				this.dailybonus4.GetComponent<Image>().sprite = this.dailyemty;
			}
			this.dailybonus1.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus2.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus3.GetComponent<Image>().sprite = this.climdone;
		}
		if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 5)
		{
			if (PlayerPrefs.GetInt("dayover") == 1)
			{
				this.dailybonus5.GetComponent<Image>().sprite = this.dailyactive;
			}
			else
			{
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash(new object[]
				{
					"x",
					6.3f,
					"time",
					0.01f,
					"delay",
					0.2f,
					"easytype",
					iTween.EaseType.easeOutExpo
				}));
				this.dailybonus5.GetComponent<Image>().sprite = this.dailyemty;
			}
			this.dailybonus1.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus2.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus3.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus4.GetComponent<Image>().sprite = this.climdone;
		}
		if (PlayerPrefs.GetInt(GameEnum.DailyBonus) == 6)
		{
			if (PlayerPrefs.GetInt("dayover") == 1)
			{
				this.dailybonus6.GetComponent<Image>().sprite = this.dailyactive;
			}
			else
			{
				iTween.MoveTo(TimmerHandler.Instance.textMesh.gameObject, iTween.Hash(new object[]
				{
					"x",
					8.3f,
					"time",
					0.01f,
					"delay",
					0.2f,
					"easytype",
					iTween.EaseType.easeOutExpo
				}));
				this.dailybonus6.GetComponent<Image>().sprite = this.dailyemty;
			}
			this.dailybonus1.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus2.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus3.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus4.GetComponent<Image>().sprite = this.climdone;
			this.dailybonus5.GetComponent<Image>().sprite = this.climdone;
		}
	}
}
