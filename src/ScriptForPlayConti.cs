/*
 * Button handler that saves Gambling as 1, shows the Play button and hides Continue.
 */
using UnityEngine;

public class ScriptForPlayConti : MonoBehaviour
{
	public GameObject Playbtn, ContinueBtn;

	public void Continuepress ()
	{
		PlayerPrefs.SetInt ("Gambling", 1);
		Playbtn.SetActive (true);
		ContinueBtn.SetActive (false);
	}
	
}
