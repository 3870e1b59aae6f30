// Stand-in for the Unity Ads plug-in: ready once initialized; as no video plays here, Show reports
// the ad finished at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log ("ads: initialized " + gameId);
		}

		public static bool IsReady ()
		{
			return initialized;
		}

		public static void Show (string placementId, ShowOptions showOptions)
		{
			Debug.Log ("ads: shown " + placementId);
			showOptions?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
