// Stand-in for the Prime31 billing and ads plug-in, written from the callers in src/.
// The billing stand-in answers unpaid: a purchase fails unless a test's own call to
// GoogleIAB.SucceedNextPurchase made it succeed. The ad stand-in shows nothing and prints a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() { return "GooglePurchase " + productId; }
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() { return "GoogleSkuInfo " + productId; }
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;

		internal static void PurchaseSucceeded(GooglePurchase p) { purchaseSucceededEvent?.Invoke(p); }
		internal static void PurchaseFailed(string error, int code) { purchaseFailedEvent?.Invoke(error, code); }
		internal static void QuerySucceeded(List<GooglePurchase> p, List<GoogleSkuInfo> s) { queryInventorySucceededEvent?.Invoke(p, s); }
		internal static void ConsumeSucceeded(GooglePurchase p) { consumePurchaseSucceededEvent?.Invoke(p); }
	}

	public static class GoogleIAB
	{
		static string[] owned = new string[0];
		static string paidNext;

		/// <summary>For tests only: the next purchase of this product succeeds and it is owned.</summary>
		public static void SucceedNextPurchase(string productId) { paidNext = productId; }

		/// <summary>
		/// The public key is ignored here and no billing service is set up, whereas the real
		/// plug-in connects to Google Play billing at this call.
		/// </summary>
		public static void init(string publicKey) { Debug.Log("GoogleIAB.init"); }

		public static void queryInventory(string[] skus)
		{
			Debug.Log("GoogleIAB.queryInventory: " + owned.Length + " owned");
			GoogleIABManager.QuerySucceeded(owned.Select(id => new GooglePurchase { productId = id }).ToList(),
				skus.Select(id => new GoogleSkuInfo { productId = id }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			if (sku != paidNext)
			{
				Debug.Log("GoogleIAB.purchaseProduct " + sku + ": not paid");
				GoogleIABManager.PurchaseFailed("Purchase not paid", 1);
				return;
			}
			Debug.Log("GoogleIAB.purchaseProduct " + sku + ": paid");
			paidNext = null;
			owned = owned.Append(sku).ToArray();
			GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
		}

		public static void consumeProduct(string sku)
		{
			bool had = owned.Contains(sku);
			owned = owned.Where(id => id != sku).ToArray();
			Debug.Log("GoogleIAB.consumeProduct " + sku + (had ? "" : ": not owned"));
			if (had) GoogleIABManager.ConsumeSucceeded(new GooglePurchase { productId = sku });
		}

		public static void consumeProducts(string[] skus)
		{
			Debug.Log("GoogleIAB.consumeProducts " + skus.Length);
			foreach (string sku in skus) consumeProduct(sku);
		}
	}

	public static class AdMobAndroid
	{
		static bool ready;

		/// <summary>
		/// Marks an interstitial ready at once with nothing loaded, whereas the real plug-in loads
		/// one over the network and is ready only after that.
		/// </summary>
		public static void requestInterstital(string unitId) { ready = true; Debug.Log("AdMob requestInterstital"); }
		public static bool isInterstitalReady() { Debug.Log("AdMob isInterstitalReady " + ready); return ready; }
		public static void displayInterstital() { ready = false; Debug.Log("AdMob interstitial"); }
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			if (obj is IEnumerable list && !(obj is string))
				foreach (object item in list) Debug.Log(item);
			else
				Debug.Log(obj);
		}
	}
}
