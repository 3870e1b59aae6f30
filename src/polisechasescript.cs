/*
 * Controls a police or enemy vehicle. Update keeps hold of the player, drives a policeai-tagged
 * car toward the player, and follows the officer's animation states to open and close the door and
 * hand the officer to policeshootscript. carblast runs a timed wreck sequence: fire, detached
 * wheels, a spin and a fall, ending with the destroyed flag about 5.7 seconds later.
 */
using UnityEngine;

public class polisechasescript : MonoBehaviour
{
	public GameObject player;
	
	
	public GameObject driver;
	
	public GameObject police;
	
	public GameObject door;
	
	public GameObject[] wheels;
	
	public GameObject fire;
	
	public bool destroyed;
	
	
	
	public bool rotate;
	
	int Blasted;
	
	int nofollow;
	
	int Police_Out;
	
	void Start ()
	{
		
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		if (player == null) {
			
			
			player = GameObject.FindGameObjectWithTag ("Player");			
			
		}
		
		
		
		
		
		if (police != null) {
			// Once the officer reaches CloseDoorCar, its shooting script is enabled and it is
			// detached from the car, so it no longer moves with it.
			if (police.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("CloseDoorCar")) {
				
				
				
				police.GetComponent<policeshootscript> ().enabled = true;
				
				police.transform.parent = null;
				
			}
		
		}
		
		
		
		// Chases only while nofollow is 0. It drives at 15 units per second from 20 units away, at
		// 5 units per second from 10, and between 5 and 10 units it triggers the officer's exit
		// once; closer than 5 it stops.
		if (transform.tag == "policeai" && nofollow == 0) {
			
			transform.LookAt (player.transform);
			
			
			if (Vector3.Distance (transform.position, player.transform.position) >= 20) {
				
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (player.transform.position - transform.position), 0.1f * Time.deltaTime);
				
				transform.position += transform.forward * 15f * Time.deltaTime; 
				
			} else if (Vector3.Distance (transform.position, player.transform.position) >= 10) {
				
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (player.transform.position - transform.position), 0.1f * Time.deltaTime);
				
				transform.position += transform.forward * 5f * Time.deltaTime; 
				
			}

				else if (Vector3.Distance(transform.position,player.transform.position)>=5)
				{
					if (Police_Out == 0) {
						Police_Out = 1;
						
						intoit ();
					}
				}
				
			}
		
		
		
		
		
		
		if (police != null) {
			
			if (police.GetComponent ("Animator") != null) {
				// While the officer plays GetOutCar, the car stops following and its AIVehicle is
				// disabled. The officer moves toward the driver seat at 3 units per second and the
				// door swings to 45 degrees at 250 degrees per second.
				if (police.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("GetOutCar")) {
					
					nofollow = 1;
					
					gameObject.GetComponent<AIVehicle> ().enabled = false;
					
					
					police.transform.position = Vector3.MoveTowards (police.transform.position, driver.transform.position, Time.deltaTime * 3);
					
					police.transform.rotation = Quaternion.RotateTowards (police.transform.rotation, driver.transform.rotation, Time.deltaTime * 250);
					
					door.transform.localRotation = Quaternion.RotateTowards (door.transform.localRotation, Quaternion.Euler (0, 45, 0), Time.deltaTime * 250);
					
				}
				if (police.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("CloseDoorCar")) {
					
					
					
					door.transform.localRotation = Quaternion.RotateTowards (door.transform.localRotation, Quaternion.Euler (0, 0, 0), Time.deltaTime * 250);
					
					
					
				}
				
				
				
			}
			
		}
		
		
		
		if (rotate == true) {
			
			// The rotation values are quaternion components between -1 and 1, so the spin is about
			// 12 to 14 degrees per axis per frame.
			gameObject.transform.Rotate (
				
				gameObject.transform.rotation.x + 13, 
				gameObject.transform.rotation.y + 13, 
				gameObject.transform.rotation.z + 13);
		}
		
	}
	
	
	
	public void intoit ()
	{
		
		
		
		police.GetComponent<Animator> ().Play ("GetOutCar");
		
	}
	
	
	public void carblast ()
	{
		
		
		
		// Blasted makes the wreck happen only once. From the blast, the fire shows for 1 second,
		// the wheels spin for 0.5 seconds and are destroyed at 2 seconds, the body falls again at
		// 0.5 seconds, and destroyed becomes true at 5.7 seconds.
		if (Blasted == 0) {
			
			Blasted = 1;
			
			fire.SetActive (true);
			
			
			
			
			
			for (int i=0; i<wheels.Length; i++) {
				
				
				// The wheels are detached and given their own physics so they fly off separately;
				// nowsetfalse later reads the Rigidbody added here.
				wheels [i].AddComponent<CapsuleCollider> ();
				
				wheels [i].transform.parent = null;
				
				wheels [i].AddComponent<Rigidbody> ();
				
			}
			
			Invoke ("nowsetfalse", 0.5f);
			
			Invoke ("nowset", 1f);
			
			
			
			gameObject.GetComponent<Rigidbody> ().useGravity = false;
			
			
			
			gameObject.GetComponent<Rigidbody> ().freezeRotation = false;
			
			
			
			// Bikes are removed entirely after 2 seconds, before the later steps of the sequence
			// run.
			if (gameObject.GetComponent<BikeControl> () != null) {
				
				
				
				gameObject.GetComponent<BikeControl> ().enabled = false;
				
				
				Invoke ("destrothis", 2);
				
			}
			
			
			
			if (gameObject.GetComponent<VehicleControl> () != null) {
				
				
				
				gameObject.GetComponent<VehicleControl> ().enabled = false;
				
			}
			
			
			
			gameObject.GetComponent<Rigidbody> ().AddForce (1, 1, 1, ForceMode.Impulse);
			
			
			
			rotate = true;
			
			
			
			if (transform.tag == "policeai") {
				
				
				
				nofollow = 1;
				
			}
			
			
			
			Invoke ("comedown", 0.5f);
			
		}
		
		
		
	}
	
	
	
	public void destrothis ()
	{
		
		Destroy (gameObject);
		
	}
	
	
	
	public void nowsetfalse ()
	{
		for (int i=0; i<wheels.Length; i++) {
			
			wheels [i].GetComponent<Rigidbody> ().useGravity = true;
			
		}
		rotate = false;
		
		Invoke ("destroywheels", 1.5f);
	}
	
	
	
	public void nowset ()
	{
		fire.SetActive (false);
	}
	
	public void destroywheels ()
	{
		for (int i=0; i<wheels.Length; i++) {
			Destroy (wheels [i]);
		}
		
	}
	
	
	public void comedown ()
	{
		
		gameObject.GetComponent<Rigidbody> ().useGravity = true;
		
		Invoke ("destroynow", 5.2f);
		
	}
	
	
	public void destroynow ()
	{
		destroyed = true;
		
	}
	
	
}
