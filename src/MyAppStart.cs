/*
 * Starts the IronSource SDK at scene start with client-side callbacks and an integration check,
 * and passes the app's pause and resume events on to the SDK.
 */
using UnityEngine;

public class MyAppStart : MonoBehaviour {


	
	/// <summary>
	/// The key that Start passes to IronSource.Agent.init.
	/// </summary>
	public static string appKey = "YOUR_IRONSOURCE_APP_KEY";
	// Use this for initialization
	void Start () 
	{
		// SDK init
		IronSourceConfig.Instance.setClientSideCallbacks (true);
		// Configuration and these calls come before init.
		IronSource.Agent.getAdvertiserId();

		IronSource.Agent.validateIntegration();
		Debug.Log("unity-script: IronSource.Agent.init");	
		IronSource.Agent.init (appKey);		
					
	}
	
	void OnApplicationPause(bool isPaused)
	{
		Debug.Log("unity-script: OnApplicationPause = " + isPaused);
		// Passes both pausing and resuming through to the SDK.
		IronSource.Agent.onApplicationPause(isPaused);
	}
}
