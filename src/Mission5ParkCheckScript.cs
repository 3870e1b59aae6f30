/*
 * Marks one parking spot as filled when a known car or bike enters it while the player has a
 * parent. It freezes that vehicle, hides the spot's marker, steps Mission5ManageScript's
 * ParkedCount and then deactivates itself.
 */
using UnityEngine;

public class Mission5ParkCheckScript : MonoBehaviour {
	GameObject	GetPlayer_Ref;
	public GameObject ParkingPlace;
	void Start () {
		// Reads the player from Mission2Script on the manager's object through the static
		// reference, which the manager's Awake has already set.
		GetPlayer_Ref = Mission5ManageScript.mission5managescriptreernce.gameObject.GetComponent<Mission2Script> ().Player_;
	}
	void OnTriggerEnter(Collider	Trig_Info){
		// Matches the vehicle by the name of the entering collider's root; the parent check means
		// the player must be attached to something, not walking.
		if((Trig_Info.transform.root.gameObject.transform.name ==	"Bus"	|| Trig_Info.transform.root.gameObject.transform.name	== "Ambu"	|| Trig_Info.transform.root.gameObject.transform.name	== "CarR"	|| Trig_Info.transform.root.gameObject.transform.name	== "CarW")	&& GetPlayer_Ref.transform.parent	!= null	) {
			Trig_Info.transform.root.gameObject.GetComponent<VehicleControl>().enabled	=	false;
			// Disabling the controller and freezing position and rotation leaves the parked
			// vehicle fixed in place.
			Trig_Info.transform.root.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezeRotationZ;
			ParkingPlace.SetActive (false);
			// Counts 0→1→2 and never goes above 2, the value the manager tests for a win.
			if (Mission5ManageScript.mission5managescriptreernce.ParkedCount == 0) {
				Mission5ManageScript.mission5managescriptreernce.ParkedCount = 1;
			} else if (Mission5ManageScript.mission5managescriptreernce.ParkedCount == 1) {
				Mission5ManageScript.mission5managescriptreernce.ParkedCount = 2;
			}
			// Deactivating the trigger itself stops the same spot from counting twice.
			gameObject.SetActive(false);
				
		} else if ((Trig_Info.transform.root.gameObject.transform.name ==	"BikeG"	|| Trig_Info.transform.root.gameObject.transform.name	== "BikeR"	|| Trig_Info.transform.root.gameObject.transform.name	== "BikeY")	&& GetPlayer_Ref.transform.parent !=	null	) {
			// The bike branch is the same as the car branch, but it disables BikeControl instead
			// of VehicleControl.
			Trig_Info.transform.root.gameObject.GetComponent<BikeControl>().enabled	=	false;
			Trig_Info.transform.root.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezeRotationZ;
			ParkingPlace.SetActive (false);
			if (Mission5ManageScript.mission5managescriptreernce.ParkedCount == 0) {
				Mission5ManageScript.mission5managescriptreernce.ParkedCount = 1;
			} else if (Mission5ManageScript.mission5managescriptreernce.ParkedCount == 1) {
				Mission5ManageScript.mission5managescriptreernce.ParkedCount = 2;
			}
			gameObject.SetActive(false);
		}
	}
}
