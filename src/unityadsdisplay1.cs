/*
 * FreeCoins starts Unity Ads in test mode and waits, one frame at a time, until an ad is ready,
 * then shows the rewardedVideo placement. Only a finished view calls Watch_video on this object's
 * AnimScript; a skipped or failed view is just logged.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class unityadsdisplay1 : MonoBehaviour
{
	public void FreeCoins () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        StartCoroutine(ShowAdWhenReady());
    }

    IEnumerator ShowAdWhenReady() {
        // This loop keeps waiting for as long as no ad becomes ready, so the second readiness
        // check always passes.
        while (!Advertisement.IsReady())
            yield return null;
        
        if (Advertisement.IsReady())
            Advertisement.Show("rewardedVideo", new ShowOptions {
                resultCallback = HandleAdResult
            });
    }

    void HandleAdResult(ShowResult result) {
        switch (result) {
            case ShowResult.Finished:
                GetComponent<AnimScript > ().Watch_video ();
                Debug.Log("Players get coins");
                
                break;
            case ShowResult.Skipped:
                Debug.Log("Player did not watch");
                break;
            case ShowResult.Failed:
                Debug.Log("Player failed to lunch");
                break;
        }
    }
}
