// Stand-in for Prime31's Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils). There is no Play store here and it answers unpaid: a purchase fails
// unless a test's own call sets storePays. A paid purchase is owned until it is consumed.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase {
	public string productId;
}

public class GoogleSkuInfo {
	public string price;
}

public static class GoogleIABManager {
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public static class GoogleIAB {
	public static bool storePays;
	static List<GooglePurchase> owned = new List<GooglePurchase>();

	public static void init(string publicKey) {
		GoogleIABManager.billingSupportedEvent?.Invoke();
	}

	public static void queryInventory(string[] skus) {
		List<GooglePurchase> purchases = owned.FindAll(p => Array.IndexOf(skus, p.productId) >= 0);
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku) {
		if (!storePays) {
			GoogleIABManager.purchaseFailedEvent?.Invoke("the store answered unpaid: " + sku, 1);
			return;
		}
		GooglePurchase purchase = new GooglePurchase { productId = sku };
		owned.Add(purchase);
		GoogleIABManager.purchaseSucceededEvent?.Invoke(purchase);
	}

	public static void consumeProduct(string sku) {
		GooglePurchase purchase = owned.Find(p => p.productId == sku);
		if (purchase == null) {
			GoogleIABManager.consumePurchaseFailedEvent?.Invoke("not owned: " + sku);
			return;
		}
		owned.Remove(purchase);
		GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(purchase);
	}
}

namespace Prime31 {
	public static class Utils {
		public static void logObject(object obj) {
			Debug.Log(obj);
		}
	}
}
