/*
 * While the mouse drags over this object's collider, spins it around the world up axis by the
 * horizontal camera axis times Rotspeed, converted to radians.
 */
using UnityEngine;

public class RotateWithTouch : MonoBehaviour
{
	public float Rotspeed = 20f;


	void OnMouseDrag ()
	{
		float RotX = Input.GetAxis ("Camera X") * Rotspeed * Mathf.Deg2Rad;
		float RotY = Input.GetAxis ("Camera Y") * Rotspeed * Mathf.Deg2Rad;

		transform.RotateAround (Vector3.up, -RotX);


	}


}
