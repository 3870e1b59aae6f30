using UnityEngine;

public class StartMENuAds : MonoBehaviour {

	void Awake () {
		PlayerPrefs.SetInt ("displayed", 0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
