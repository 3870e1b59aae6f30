using UnityEngine;

public class newscripted : MonoBehaviour {

	// Use this for initialization
	void Start () {
		OBMENOAdsManager.Instance.ShowPopupAd (GameState.MENU);
	}
	
}
