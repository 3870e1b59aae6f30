/*
 * Shows a get-in arrow while the player is farther than 4 units from the vehicle. Once the player
 * is parented under an object named "Ambu", it shows the hospital direction and enables
 * Mission3ManageScript.
 */
using UnityEngine;

public class CheckGetInOrNo : MonoBehaviour {
	public GameObject Player_Main;
		public GameObject Arrow_To_Getin;
	public GameObject Vehicle_;
	public GameObject Direction_ToShow_Hosp;
	public bool He_gets_in;
	// Use this for initialization
	void Start () {
	
	}
	void Update(){
		float Distance = Vector3.Distance (Player_Main.transform.position, Vehicle_.transform.position);
		if (Distance < 4f) {
						Arrow_To_Getin.SetActive(false);
				} else if (Distance > 4f) {
						Arrow_To_Getin.SetActive (true);
				}
		// The null check comes first so that parent.name is never read on a missing parent.
		if (Player_Main.transform.parent != null && Player_Main.transform.parent.name == "Ambu") {
			He_gets_in=true;
			Direction_ToShow_Hosp.SetActive(true);
			GameObject.FindGameObjectWithTag("MainBug").GetComponent<Mission3ManageScript>().enabled=true;
		}
	}
}
