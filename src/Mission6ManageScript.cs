/*
 * Runs mission 6 with a kill target and a two-minute limit. It shows the timer from scene start,
 * hides the gun arrow once the gun is under the player, wins at 8 kills and fails when the minute
 * count passes 1.
 */
using UnityEngine;
using System;

public class Mission6ManageScript : MonoBehaviour {

	public GameObject Mission6_Gun;
	public Vector3 Player_pos;
	public int DeadCount;
	public GameObject GunTakeShowArrow;

	public float	StartTime;

	void Start() {
		GetComponent<Mission2Script> ().TimerCounttext.SetActive (true);
		// Starting the clock here makes the timer measure from this scene's start.
		StartTime = Time.time;
		
	}
	void Update () {
		// Uses >= instead of ==, so kill counts above 8 still win.
		if (DeadCount >= 8) {
			print("Mission6Completed");
			PlayerPrefs.SetInt("Won", 1);
			Application.LoadLevel("LevelEnd");
		} 

		// The gun counts as taken when its root object is named "Player", meaning it has been
		// parented under the player.
		if(Mission6_Gun.transform.root.	transform.name == "Player") {
			GunTakeShowArrow.SetActive(false);
		}
		float	t =	Time.time	- StartTime;
		float	minutes = (int)t / 60;
		string	minutesString = minutes.ToString();
		float	sec =	t	% 60;
		string	secondString = System.Math.Round(sec,2).ToString();

		GetComponent<Mission2Script>().TimerCounttext.GetComponent<UnityEngine.UI.Text> ().text = minutesString + ":"+secondString;

		// Same limit as mission 5: elapsed time of 120 s or more gives minutes 2 and fails.
		if (minutes > 01) {
			print("Mission6_Failed");
			PlayerPrefs.SetInt("Won", 0);
			Application.LoadLevel("LevelEnd");
		} 
		
	}
}
