/*
 * Fails mission 10 when a collider tagged M10Col enters this obstacle. It stops the manager, hides
 * the Player-tagged object and the vehicle's root, spawns WhiteCarBlast where the collider was,
 * stores Won as 0 and loads LevelEnd.
 */
using UnityEngine;

public class Mission10ObstacleScript : MonoBehaviour {

	Vector3 Save_old_Pos;

	void OnTriggerEnter(Collider Col_Info){

		if (Col_Info.transform.tag == "M10Col") {
			Debug.Log ("MissionFail");
			Mission10Managescript.Mis10mangeref.enabled=false;
			GameObject.FindGameObjectWithTag ("Player").transform.parent=null;
			GameObject.FindGameObjectWithTag ("Player").transform.gameObject.SetActive (false);
			// The position is copied before the root is deactivated, so the blast appears where
			// the vehicle hit.
			Save_old_Pos = new Vector3 (Col_Info.transform.position.x, Col_Info.transform.position.y, Col_Info.transform.position.z);
			Col_Info.transform.root.gameObject.SetActive (false);
			Instantiate (Mission10Managescript.Mis10mangeref.WhiteCarBlast, Save_old_Pos, Mission10Managescript.Mis10mangeref.WhiteCarBlast.transform.rotation);

			PlayerPrefs.SetInt ("Won", 0);
			Application.LoadLevel ("LevelEnd");
		}
	}
}
