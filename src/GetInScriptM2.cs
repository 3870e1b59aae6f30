/*
 * Eases the object toward Destination_seat, closing 0.9% of the remaining gap each frame, and
 * plays Sit five seconds after start.
 */
using UnityEngine;

public class GetInScriptM2 : MonoBehaviour
{

	public Vector3 Destination_seat;
	
	void Start()
	{
		Invoke("sit", 5);
	}
	
	void Update()
	{
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Destination_seat, 0.009f);
	}
	
	void sit()
	{
		GetComponent<Animator>().Play("Sit");
	}
}
