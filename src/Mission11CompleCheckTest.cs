/*
 * Ends mission 11 on the first trigger entry by an object named Won or Loss, storing Won as 1 or 0
 * and loading LevelEnd.
 */
using UnityEngine;

public class Mission11CompleCheckTest : MonoBehaviour {

	/// <summary>
	/// Set to 1 on the first result, so a later entry before the scene changes reports nothing.
	/// </summary>
	int Ended;

	void OnTriggerEnter(Collider Colis_info){
		if(Ended==0){

			if(Colis_info.transform.name=="Won"){
				Ended=1;
				print("Mission11passed");
				PlayerPrefs.SetInt("Won",1);
				Application.LoadLevel("LevelEnd");
			}

			else if(Colis_info.transform.name=="Loss"){
				Ended=1;
				print("Mission11Fail");
				PlayerPrefs.SetInt("Won",0);
				Application.LoadLevel("LevelEnd");
			}
		}
	}
}
