/*
 * Ends mission 10 as a win when a collider tagged M10Col enters this trigger. It stops and freezes
 * that collider's root vehicle, hides the first mission 10 asset, stores Won as 1 and loads
 * LevelEnd.
 */
using UnityEngine;

public class Mission10Completescript : MonoBehaviour {

	void OnTriggerEnter(Collider Col_Info){

		if (Col_Info.transform.tag == "M10Col") {
			Debug.Log("Mission10 Completed");
			// Uses the root so the collider can sit on any child of the vehicle.
			Col_Info.transform.root.gameObject.GetComponent<VehicleControl>().enabled=false;
			Col_Info.transform.root.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			GameObject.FindGameObjectWithTag("MainBug").GetComponent<MainScriptForAl>().Mission10_Assets[0].SetActive(false);
			PlayerPrefs.SetInt("Won",1);
			Application.LoadLevel("LevelEnd");
		}
	}
}
