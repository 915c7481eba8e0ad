/*
 * Handles in-app purchases through the Prime31 Google Play billing plugin and saves what they
 * grant to PlayerPrefs. Start initializes billing, hooks handlers to the GoogleIABManager events
 * and queries the inventory of the seven product ids. Whenever the no-ads or unlock-all-cars
 * product succeeds or shows up in inventory, its flags are written directly. Since those two are
 * never consumed, each launch rewrites the same flags. Coin packs are credited only in
 * consumePurchaseSucceededEvent, after consumption succeeds, and coinsFor is the single map from
 * product id to coin amount.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it holds the most recently started instance.
	/// </summary>
	public static AndroidInApps obj;
	void Start ()
	{

		obj = this;
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );

		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		
		var skus = new string[]
		{"com.driving.parking.game.noads",
		 "com.driving.parking.game.bunchofcoins",
		 "com.driving.parking.game.packofcoins",
		 "com.driving.parking.game.pileofcoins",
		 "com.driving.parking.game.bundleofcoins",
		 "com.driving.parking.game.chestofcoins",
		 "com.driving.parking.game.unlockallcars"};
		// The result arrives in queryInventorySucceededEvent, which reapplies owned unlocks and
		// consumes any coin packs that are still owned.
		GoogleIAB.queryInventory( skus );

	}
	
	void purchaseSucceededEvent( GooglePurchase purchase)
	{

		if (purchase.productId == "com.driving.parking.game.noads")
		{
			PlayerPrefs.SetInt("NoAdsBuy",1);
		}
		// Coin packs are only consumed here; no coins are added until consumption succeeds.
		if (coinsFor(purchase.productId) > 0)
		{
			GoogleIAB.consumeProduct(purchase.productId);
		}
		if (purchase.productId ==  "com.driving.parking.game.unlockallcars")
		{

			PlayerPrefs.SetString ("Unlockcar0", "true");
			PlayerPrefs.SetString ("Unlockcar1", "true");
			PlayerPrefs.SetString ("Unlockcar2", "true");
			PlayerPrefs.SetString ("Unlockcar3", "true");
			PlayerPrefs.SetString ("Unlockcar4", "true");
			PlayerPrefs.SetString ("Unlockcar5", "true");
			PlayerPrefs.SetString ("Unlockcar6", "true");
			PlayerPrefs.SetString ("Unlockcar7", "true");
			PlayerPrefs.SetString ("Unlockcar8", "true");
			PlayerPrefs.SetString ("Unlockcar9", "true");
			PlayerPrefs.SetString ("Unlockcar10", "true");
			PlayerPrefs.SetString (GameEnum.Unlockallcars, "true");
		}
	}

	
	/// <summary>
	/// A failed purchase triggers a fresh inventory query, so anything the store still reports as
	/// owned is applied or consumed there.
	/// </summary>
	void purchaseFailedEvent( string error, int errorCode )
	{
		var skus = new string[]
		{"com.driving.parking.game.noads",
		 "com.driving.parking.game.bunchofcoins",
		 "com.driving.parking.game.packofcoins",
		 "com.driving.parking.game.pileofcoins",
		 "com.driving.parking.game.bundleofcoins",
		 "com.driving.parking.game.chestofcoins",
		 "com.driving.parking.game.unlockallcars"};
		GoogleIAB.queryInventory( skus );
	}
	void queryInventoryFailedEvent( string error )
	{
	}

	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		int coins = coinsFor(purchase.productId);
		if (coins > 0)
		{
			// Example: with 500 coins stored, consuming the chest pack (600000) stores 600500. The
			// menu label is refreshed only when Menu.mee exists.
			PlayerPrefs.SetInt(GameEnum.TotalCoins,PlayerPrefs.GetInt(GameEnum.TotalCoins)+coins);
			if (Menu.mee != null)
			{
				Menu.mee.Totalscore.text = PlayerPrefs.GetInt(GameEnum.TotalCoins).ToString();
			}
		}
	}

	/// <summary>
	/// Returns 0 for any id not listed, including the no-ads and unlock-all-cars ids. Callers treat
	/// a positive result as meaning a consumable coin pack.
	/// </summary>
	private static int coinsFor( string productId )
	{
		switch (productId)
		{
		case "com.driving.parking.game.bunchofcoins": return 10000;
		case "com.driving.parking.game.packofcoins": return 60000;
		case "com.driving.parking.game.pileofcoins": return 150000;
		case "com.driving.parking.game.bundleofcoins": return 300000;
		case "com.driving.parking.game.chestofcoins": return 600000;
		default: return 0;
		}
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		// Owned coin packs are collected here and consumed in one batch call after the loop. None
		// of them is credited in this method.
		List<string> consumables = new List<string>();
		foreach (GooglePurchase p in purchases) 
		{
			if (p.productId == "com.driving.parking.game.noads")
			{
				PlayerPrefs.SetInt("NoAdsBuy",1);
			}
			if (coinsFor(p.productId) > 0)
			{
				consumables.Add(p.productId);
			}
			if (p.productId ==  "com.driving.parking.game.unlockallcars")
			{
				
				PlayerPrefs.SetString ("Unlockcar0", "true");
				PlayerPrefs.SetString ("Unlockcar1", "true");
				PlayerPrefs.SetString ("Unlockcar2", "true");
				PlayerPrefs.SetString ("Unlockcar3", "true");
				PlayerPrefs.SetString ("Unlockcar4", "true");
				PlayerPrefs.SetString ("Unlockcar5", "true");
				PlayerPrefs.SetString ("Unlockcar6", "true");
				PlayerPrefs.SetString ("Unlockcar7", "true");
				PlayerPrefs.SetString ("Unlockcar8", "true");
				PlayerPrefs.SetString ("Unlockcar9", "true");
				PlayerPrefs.SetString ("Unlockcar10", "true");
				PlayerPrefs.SetString (GameEnum.Unlockallcars, "true");
			}

		}
		if (consumables.Count > 0)
		{
			GoogleIAB.consumeProducts(consumables.ToArray());
		}
	}


}
