/*
 * Fails the mission when a collider whose parent is named "Loss" enters this trigger.
 */
using UnityEngine;

public class Mission14FailCheckScript : MonoBehaviour {
	void OnTriggerEnter(Collider Trig_info)
	{
		if (Trig_info.transform.parent != null && Trig_info.transform.parent.transform.name == "Loss") {
			print ("Mission14Fail");
			PlayerPrefs.SetInt("Won",0);
			Application.LoadLevel("LevelEnd");
		}
	}
}
