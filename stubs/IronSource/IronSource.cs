// Stand-in for the IronSource ads SDK: each call is logged; no ad network is reached.
using UnityEngine;

public class IronSource
{
	public static readonly IronSource Agent = new IronSource ();

	public static string pluginVersion ()
	{
		// A fixed string here; the real SDK returns its own plugin version.
		return "stand-in 1.0";
	}

	public void init (string appKey)
	{
		Debug.Log ("IronSource: init " + appKey);
	}

	public void validateIntegration ()
	{
		Debug.Log ("IronSource: validateIntegration");
	}

	public string getAdvertiserId ()
	{
		Debug.Log ("IronSource: getAdvertiserId");
		return "";
	}

	public void onApplicationPause (bool isPaused)
	{
		Debug.Log ("IronSource: onApplicationPause " + isPaused);
	}
}

public class IronSourceConfig
{
	public static readonly IronSourceConfig Instance = new IronSourceConfig ();

	public void setClientSideCallbacks (bool status)
	{
		Debug.Log ("IronSource: setClientSideCallbacks " + status);
	}
}
