// Stand-in for the Google Play sign-in plug-in: connect() logs the request and marks the connection
// made; no sign-in service is reached.
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : new()
	{
		public static readonly T Instance = new T ();
	}
}

public enum GPConnectionState
{
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}

public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection>
{
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;

	public void connect ()
	{
		Debug.Log ("GooglePlay: connect");
		state = GPConnectionState.STATE_CONNECTED;
	}
}
