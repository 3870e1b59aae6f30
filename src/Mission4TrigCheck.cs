/*
 * Ends mission 4 on contact with a "Mis4"-tagged object: a trigger entry while the enemy distance
 * is strictly between 10 and 85 saves Won=1, and a solid collision saves Won=0.
 */
using UnityEngine;

public class Mission4TrigCheck : MonoBehaviour {
	void OnTriggerEnter(Collider other){	
		if(other.transform.tag	  ==	"Mis4" && Mission4Script.Calculate_Dis_from_Enemy >	10 &&	Mission4Script.Calculate_Dis_from_Enemy <	85){
			print	("Mission4 Completd");																						
			PlayerPrefs.SetInt	("Won",	1);																	
			// Both outcomes load LevelEnd.
			Application.LoadLevel	("LevelEnd");
		}
	}
	void OnCollisionEnter(Collision	collision_Inf){
		if(collision_Inf.gameObject.transform.tag ==	"Mis4"){
			print("Mission4Failed");
			PlayerPrefs.SetInt	("Won",	0);	
			Application.LoadLevel("LevelEnd");
		} 
	}
}
