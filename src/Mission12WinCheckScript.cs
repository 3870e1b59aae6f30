/*
 * Ends the race when a collider named "Won" enters after Touch_ reaches 14, or one named "Loss"
 * enters; Ended blocks a second scene load.
 */
using UnityEngine;

public class Mission12WinCheckScript : MonoBehaviour {
	int Ended=0;
	void OnTriggerEnter(Collider Col_Trig_info)
	{
		if (Col_Trig_info.transform.name == "Won" &&Mission12ManageScript.Mission12managereference.Touch_ >=14 && Ended==0) {
			Ended=1;
			print ("MissionPassed");
			PlayerPrefs.SetInt("Won",1);
			Application.LoadLevel("LevelEnd");
		} else if(Col_Trig_info.transform.name =="Loss" && Ended == 0) {
			Ended=1;	
			print ("MissionFail");
			PlayerPrefs.SetInt("Won",0);
			Application.LoadLevel("LevelEnd");
		}
	}
}
