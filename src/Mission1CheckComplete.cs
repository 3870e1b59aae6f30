/*
 * Completes mission 1 when an object named "CAR" enters: it records a win, marks Showtarget as
 * reached, stops and freezes that car's root, then loads LevelEnd.
 */
using UnityEngine;

public class Mission1CheckComplete : MonoBehaviour {


	void OnTriggerEnter(Collider Col_Info)
	{
		if (Col_Info.gameObject.transform.name == "CAR") {
				print ("Mission1 Completed");
				PlayerPrefs.SetInt ("Won", 1);
				Showtarget.showtrgtreference.Reached = true;
			Col_Info.transform.root.GetComponent<VehicleControl>().enabled = false;
			Col_Info.transform.root.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
				Application.LoadLevel ("LevelEnd");
		}
	}
}
