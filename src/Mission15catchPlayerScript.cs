/*
 * Fails the police mission when an object whose root is tagged "M15" enters. It flags the failure
 * and stops the manager's clock. It also disables this object's follow script and that object's
 * VehicleControl, freezes its rigidbody and loads LevelEnd.
 */
using UnityEngine;

public class Mission15catchPlayerScript : MonoBehaviour {
	
	void OnTriggerEnter(Collider Trig_info)
	{
		if (Trig_info.transform.root.tag == "M15") {
			
			Mission15Script.mission15scriptReference.Mission15Failed=true;
			this.gameObject.transform.root.gameObject.GetComponent<Follow_PlayerCarMission15>().enabled=false;
			Trig_info.transform.root.gameObject.GetComponent<VehicleControl>().enabled=false;
			Trig_info.transform.root.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			Mission15Script.mission15scriptReference.Now_Display_Time=false;
			print ("Mission15Failed");
			PlayerPrefs.SetInt("Won",0);
			Application.LoadLevel("LevelEnd");
			
		}
	}
}
