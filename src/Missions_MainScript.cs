/*
 * Maps the stored "Mission" index to one flag on MainScriptForAl, hides the mission button,
 * enables MainScriptForAl and then disables itself, so all this runs once.
 */
using UnityEngine;

public class Missions_MainScript : MonoBehaviour {
	public GameObject Mission_Button_Ref;
	public GameObject Ads_prefab;	


	public void Start () {
		// A missing key reads as 0, so Mission1 is chosen. The mapping is not one to one:
		// 6→Mission13, 7→Mission14, 8→Mission9, 9→Mission10, 10→Mission11, 11→Mission12,
		// 12→Mission7, 13→Mission8, 14→Mission15.
		if (PlayerPrefs.GetInt ("Mission") == 0) { 
			GetComponent<MainScriptForAl> ().Mission1 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 1) {	
			GetComponent<MainScriptForAl> ().Mission2 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 2) {
			GetComponent<MainScriptForAl> ().Mission3 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 3) {
			GetComponent<MainScriptForAl> ().Mission4 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 4) {
			GetComponent<MainScriptForAl> ().Mission5 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 5) {
			GetComponent<MainScriptForAl> ().Mission6 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 6) {
			GetComponent<MainScriptForAl> ().Mission13 = true;
		} else if (PlayerPrefs.GetInt ("Mission") == 7) {
			GetComponent<MainScriptForAl> ().Mission14 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 8) {
			GetComponent<MainScriptForAl> ().Mission9 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 9) {
			GetComponent<MainScriptForAl> ().Mission10 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 10) {
			GetComponent<MainScriptForAl> ().Mission11 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 11) {
			GetComponent<MainScriptForAl> ().Mission12 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 12) {
			GetComponent<MainScriptForAl> ().Mission7 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 13) {
			GetComponent<MainScriptForAl> ().Mission8 = true;
		}	else if (PlayerPrefs.GetInt ("Mission") == 14) {
			GetComponent<MainScriptForAl> ().Mission15 = true;
		}	
		// For an index outside 0 to 14, no flag is set, but these steps still run.
		Mission_Button_Ref.SetActive (false);
		GetComponent<MainScriptForAl>().enabled = true;
		enabled = false;
	}
	void Showadd () {
		// The ad prefab is created when RemoveAdds is 0, which is also what an unset key reads as.
		if(PlayerPrefs.GetInt("RemoveAdds") == 0){
			Instantiate(Ads_prefab);
		}
	}
}
