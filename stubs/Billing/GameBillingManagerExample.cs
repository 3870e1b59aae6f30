// Stand-in for the in-app billing plug-in. There is no store here: every purchase answers unpaid.
// The request is logged and nothing is granted.
using UnityEngine;

public static class GameBillingManagerExample
{
	public static void purchase (string SKU)
	{
		Debug.Log ("billing: " + SKU + " not purchased (no store here)");
	}
}
