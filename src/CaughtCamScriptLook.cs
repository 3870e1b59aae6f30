/*
 * Aims this camera at the root of its hierarchy every frame and schedules DeadAnim once. DeadAnim
 * restores normal time, detaches the player, disables its control and navigation components, and
 * plays "death" on the Animator of its second child.
 */
using UnityEngine;

public class CaughtCamScriptLook : MonoBehaviour {
	bool Once;
	void Update () {
		transform.LookAt (transform.root.gameObject.transform);
		if (!Once) {
			// Invoke uses scaled time, so under a time scale of 0.01 this 0.05 delay takes about 5
			// real seconds.
			Invoke("DeadAnim",0.05f);
			Once = true;
				}
	}

	void DeadAnim(){
		// Once this runs, any pending Invoke delays, such as Catch_Player's Load, count down at
		// normal speed.
		Time.timeScale=1f;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.transform.parent = null;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.GetComponent<PlayerBehaviour>().enabled=false;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.GetComponent<Controller>().enabled=false;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.GetComponent<HUDBehaviour> ().enabled = false;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.GetComponent<TransformPathMaker> ().enabled = false;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.GetComponent<DriveVehicle> ().enabled = false;
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.GetComponent<UnityEngine.AI.NavMeshObstacle> ().enabled = false;
		// Needs at least two children, with an Animator on index 1.
		GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_.transform.GetChild(1).GetComponent<Animator>().Play("death");
	
	}
}
