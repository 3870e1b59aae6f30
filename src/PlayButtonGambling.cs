/*
 * Button handler that hides the Continue button, shows Play, and saves the Gambling preference as
 * 1.
 */
using UnityEngine;

public class PlayButtonGambling : MonoBehaviour {
	public GameObject Btn_Continue;
	public GameObject Btn_Play;

	public void Btn_continue(){
		Btn_Continue.SetActive (false);	
		Btn_Play.SetActive (true);
		PlayerPrefs.SetInt ("Gambling", 1);
	}
}
