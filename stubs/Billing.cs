// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase).
// There is no store here: every purchase request is written out and answered unpaid through
// purchaseFailedEvent. purchaseSucceededEvent is a public delegate that nothing in a run raises;
// only a test's own call does.
using System;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public static class GoogleIABManager
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;

	internal static void Fail(string error, int response)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(error, response);
	}
}

public static class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		Debug.Log("[billing] purchaseProduct " + sku + ": unpaid");
		GoogleIABManager.Fail("unpaid: " + sku, 1);
	}
}
