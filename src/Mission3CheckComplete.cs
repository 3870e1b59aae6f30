/*
 * Passes mission 3 when an object named "Ambu" enters this trigger, then loads LevelEnd.
 */
using UnityEngine;

public class Mission3CheckComplete : MonoBehaviour {
	void OnTriggerEnter(Collider Col_Info)
	{
		if (Col_Info.gameObject.transform.name == "Ambu") {
			print ("Mission3_passed");
			PlayerPrefs.SetInt("Won",1);
			Application.LoadLevel("LevelEnd");
		}
	}
}
