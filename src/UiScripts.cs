/*
 * Pause menu handlers. Pause_button remembers which control UI was showing, hides both, shows the
 * pause panel and stops time; Resume reverses this. Restart and Home restore timeScale before
 * loading a scene.
 */
using UnityEngine;

public class UiScripts : MonoBehaviour
{
	public GameObject Drive_ui;
	public GameObject ControlFreek;
	public GameObject UI_pause;
	int Ui_BeforePause;

	public void Pause_button ()
	{
		// If neither UI is active, the previous value is kept; it starts at 0, which selects
		// Drive_ui on Resume.
		if (Drive_ui.activeSelf) {
			Ui_BeforePause = 0;
		} else if (ControlFreek.activeSelf) {
			Ui_BeforePause = 1;
		}
		Drive_ui.SetActive (false);
		ControlFreek.SetActive (false);
		UI_pause.SetActive (true);
		// Needs an object tagged MainBug that carries a Missions_MainScript.
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Missions_MainScript> ().Mission_Button_Ref.SetActive (false);
		Time.timeScale = 0;
	}

	public void Restart ()
	{
		// timeScale carries over between scene loads, so it is reset to 1 before loading.
		Time.timeScale = 1;
		Application.LoadLevel ("Loading");
	}

	public void Resume ()
	{
		Time.timeScale = 1;
		if (Ui_BeforePause == 0) {
			Drive_ui.SetActive (true);
			ControlFreek.SetActive (false);
		} else if (Ui_BeforePause == 1) {
			Drive_ui.SetActive (false);
			ControlFreek.SetActive (true);
		}
		UI_pause.SetActive (false);
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Missions_MainScript> ().Mission_Button_Ref.SetActive (false);
	}


	public void Home ()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");
	}
}
