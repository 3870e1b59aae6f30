/*
 * Updates the on-screen controls each frame from the player's state. The shoot UI follows
 * equippedWeapon. One control set or the other is shown depending on whether the player has a
 * parent. The mission button appears only when the player has no parent and no mission component
 * is enabled. TypefeelScript hides all of these, and the coin label mirrors PlayerPrefs.
 */
using UnityEngine;

public class CfInput_ManageScript : MonoBehaviour {
	public GameObject PlayerStore;
	public GameObject Shoot_UI;
	public GameObject ControlFreek;
	public GameObject Cancas_;
	public GameObject PauseButton;
	public GameObject Coins_;
	// Use this for initialization
	void Start () {
		// Requires Mission2Script on this same object; the player reference is cached once.
		PlayerStore=GetComponent<Mission2Script>().Player_;
	}
	
	void Update(){
		if (PlayerStore.GetComponent<PlayerBehaviour> ().equippedWeapon) {
			Shoot_UI.SetActive (true);
		} else {
			Shoot_UI.SetActive (false);
		}

		// Both branches need a time scale of exactly 1, so while time is slowed or paused the UI
		// keeps its last state.
		if (PlayerStore.transform.parent != null && Time.timeScale == 1f) {
			ControlFreek.SetActive (false);
			Cancas_.SetActive (true);
			GetComponent<Missions_MainScript>().Mission_Button_Ref.SetActive(false);
		} else if (PlayerStore.transform.parent == null && Time.timeScale == 1f) {
			ControlFreek.SetActive (true);
			Cancas_.SetActive (false);
			// Each of these fifteen mission components must exist on this object, or this line
			// throws.
			if(!GetComponent<Mission1ManageScript>().enabled&&!GetComponent<Mission2Script>().enabled&&!GetComponent<Mission3ManageScript>().enabled&&!GetComponent<Mission4Script>().enabled&&!GetComponent<Mission5ManageScript>().enabled&&!GetComponent<Mission6ManageScript>().enabled&&!GetComponent<Mission7Script>().enabled&&!GetComponent<Mission8Script>().enabled&&!GetComponent<Mission9ManageScript>().enabled&&!GetComponent<Mission10Managescript>().enabled&&!GetComponent<Mission11Script>().enabled&&!GetComponent<Mission12ManageScript>().enabled&&!GetComponent<Mission13Script>().enabled&&!GetComponent<Mission14ManageScript>().enabled&&!GetComponent<Mission15Script>().enabled){
				GetComponent<Missions_MainScript>().Mission_Button_Ref.SetActive(true);
			}
		}
		// This check comes after the branches above, so it overrides them whenever TypefeelScript
		// is enabled.
		if(gameObject.GetComponent<TypefeelScript>().enabled){
			PauseButton.SetActive(false);
			GetComponent<Missions_MainScript>().Mission_Button_Ref.SetActive(false);
			ControlFreek.SetActive(false);
			Cancas_.SetActive(false);
		}
		// GetInt returns 0 when the "Coins" key is not set.
		Coins_.GetComponent <UILabel> ().text = PlayerPrefs.GetInt ("Coins").ToString();
	}
}
