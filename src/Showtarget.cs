/*
 * Turns this object toward target every frame. Once Start_MissionTime is set, it shows the time
 * elapsed since StartTime as minutes:seconds. It fails the mission, saving Won as 0 and loading
 * LevelEnd, when the seconds part passes 40 before Reached is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Showtarget : MonoBehaviour
{
	public static Showtarget showtrgtreference;
	public GameObject target;
	public Text TimeDisplay;
	public float StartTime;
	public bool Start_MissionTime;
	public bool Reached;

	void Start ()
	{
		showtrgtreference = this;
		print (gameObject.name);

	}

	void Update ()
	{
		transform.LookAt (target.transform);

		if (Start_MissionTime) {

			TimeDisplay.gameObject.SetActive (true);
			float t = Time.time - StartTime;

			// With t = 95.3, minutes is 1 and seconds is 35.3, so the display reads 1:35.3.
			float minutes1 = ((int)t / 60);
			string Minutes = minutes1.ToString ();

			float seconds = t % 60;
			string Seconds = System.Math.Round (seconds, 2).ToString ();

			TimeDisplay.text = Minutes + ":" + Seconds;

			if (seconds > 40) {
				if (!Reached) {
					Start_MissionTime = false;
					Debug.Log ("Mission1Fail");
					PlayerPrefs.SetInt ("Won", 0);
					Application.LoadLevel ("LevelEnd");
				}
			}

		}

	}



}
