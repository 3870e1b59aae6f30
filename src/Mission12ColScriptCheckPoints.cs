/*
 * Counts a mission 12 checkpoint when an object whose root is tagged M12 enters it. It adds one to
 * Touch_ on the static manager reference, then deactivates itself so the checkpoint counts only
 * once.
 */
using UnityEngine;

public class Mission12ColScriptCheckPoints : MonoBehaviour {

	void OnTriggerEnter(Collider Col_Info){

		if (Col_Info.transform.root.transform.tag == "M12") {
		Mission12ManageScript.Mission12managereference.Touch_ = Mission12ManageScript.Mission12managereference.Touch_+1;
		gameObject.SetActive(false);
		}
	}
}
