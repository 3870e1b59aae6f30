/*
 * Destroys its own GameObject five seconds after Start.
 */
using UnityEngine;

public class Suicide : MonoBehaviour
{

	void Start ()
	{
		Destroy (gameObject, 5f);
	}

}
