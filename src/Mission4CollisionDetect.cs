/*
 * Logs the name of every object that collides with this one.
 */
using UnityEngine;

public class Mission4CollisionDetect : MonoBehaviour {
	void OnCollisionEnter(Collision collision_Info)
	{
		print ("CollName"+collision_Info.transform.gameObject.name);
	}
}
