/*
 * Spins the object 6 degrees per frame around its local x axis.
 */
using UnityEngine;

public class WheelRotationScript : MonoBehaviour
{
	float Rot;

	void Update ()
	{
		transform.Rotate (Vector3.right * 6f);
	}


}
