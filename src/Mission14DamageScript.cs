/*
 * Adds one hit to the mission manager when an object whose root is tagged "M14" enters, unless the
 * manager's hit cooldown is active.
 */
using UnityEngine;

public class Mission14DamageScript : MonoBehaviour {
	void OnTriggerEnter(Collider Trig_Info)
	{
		if (Trig_Info.gameObject.transform.root.tag == "M14" && Mission14ManageScript.mission14scrReference.Wait_For_nextDamage == false ) {
			Mission14ManageScript.mission14scrReference.Wait_For_nextDamage=true;
			Mission14ManageScript.mission14scrReference.Damage_num=Mission14ManageScript.mission14scrReference.Damage_num + 1;
		}
	}
}
