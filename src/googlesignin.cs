/*
 * Persists across scene loads; GSignIn asks the Google Play connection to connect only when it
 * isn't already connected.
 */
using UnityEngine;

public class googlesignin : MonoBehaviour
{

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	public void GSignIn ()
	{
			if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
				SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.connect ();
			}
	}
}
