/*
 * Runs mission 5 against a clock. Each frame it wins once ParkedCount reaches 2, writes the
 * elapsed time into Mission2Script's timer text, and fails once the whole-minute count passes 1.
 */
using UnityEngine;

public class Mission5ManageScript : MonoBehaviour {
	public static Mission5ManageScript mission5managescriptreernce;

	public Vector3 Player_pos;
	public int ParkedCount;

	public float StartTime;

	void Awake () {
		// Set in Awake so that parking triggers can read it in their own Start.
		mission5managescriptreernce = this;
	}
	void Update () {
		if(ParkedCount == 2){
			print("Mission5Completed");
			PlayerPrefs.SetInt	("Won",	1);
			Application.LoadLevel("LevelEnd");
		} 
		float	t =	Time.time	- StartTime;
		// The (int) cast truncates first, so 119.9 s gives 1 and 120 s gives 2, which trips the
		// fail check; 75.456 s shows as "1:15.46".
		float	minutes = (int)t / 60;
		string	minutesString = minutes.ToString();
		float	sec =	t	% 60;
		string	secondString = System.Math.Round(sec,2).ToString();

		GetComponent<Mission2Script>().TimerCounttext.GetComponent<UnityEngine.UI.Text> ().text = minutesString + ":"+secondString;

		if (minutes > 01) {
			Debug.Log("Mission5Failed");
			PlayerPrefs.SetInt	("Won",	0);
			Application.LoadLevel("LevelEnd");
		}
	}
}
