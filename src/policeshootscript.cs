/*
 * A police officer on foot. A check repeats every second: it shoots when the player is within 15
 * units, runs toward the player within 75 units, and otherwise idles and eventually removes
 * itself. Update keeps it facing the player and moves it while running.
 */
using UnityEngine;

public class policeshootscript : MonoBehaviour
{
	public AudioSource shotaudi;
	float policetimer = 0.0f;
	public GameObject pl;
	public GameObject wapons;	
	public ParticleSystem particles;
	bool run;


	
	void Start ()
	{
		
		// Physics runs for the first three seconds so the body can fall, then shoots freezes it as
		// kinematic.
		Invoke ("shoot", 1f);
		
		Invoke ("shoots", 3);
		
		
		
		GetComponent<Rigidbody> ().isKinematic = false;
		
		GetComponent<Rigidbody> ().useGravity = true;
		
		
		
		GetComponent<CapsuleCollider> ().enabled = true;
	}
	
	public void shoots ()
	{
		GetComponent<Rigidbody> ().isKinematic = true;
	}
	
	
	
	void Update ()
	{
		
		
		if (pl == null) {
			
			
			pl = GameObject.FindGameObjectWithTag ("Player");
			
			
		}
		if (PlayerPrefs.GetInt ("dead") != 1) {
			transform.LookAt (pl.transform);
		}
		
		if (run) {
			
			GetComponent<Animator> ().Play ("run");
			
			// Moves at 5 units per second toward the player.
			transform.position = Vector3.MoveTowards (transform.position, pl.transform.position, Time.deltaTime * 5);
			
		}
		
	}

	public void shoot ()
	{
		
		// Without an AICharacterControl, this script turns itself off and this call is the last
		// one, because no reschedule happens below.
		if (GetComponent<AICharacterControl> () == null) {
			GetComponent<policeshootscript> ().enabled = false;
			
		}
		
		if (pl.transform.GetComponent<PlayerBehaviour> ().life > 0) {
			
			
			if (Vector3.Distance (pl.transform.position, gameObject.transform.position) < 15) {
				run = false;
				
				
				policetimer = 0.0f;
				
				
				GetComponent<Animator> ().Play ("shoot");
				
				shotaudi.Play ();
				
			} else if (Vector3.Distance (pl.transform.position, gameObject.transform.position) < 75) {
				
				
				run = true;
				
			} else {
				run = false;
				
				GetComponent<Animator> ().Play ("idle");
				
				// policetimer grows by 1 on each out-of-range check and resets only inside
				// shooting range, so the seventh check in a row beyond 75 units destroys the
				// object.
				if (policetimer > 5) {
					Destroy (gameObject);
					
				} else {
					
					policetimer += 1f;
				}

			}
			if (GetComponent<AICharacterControl>() != null) {
				Invoke ("shoot", 1f);
			}

		} else {
			
			GetComponent<Animator> ().Play ("idle");
			
			// The times preference makes the payout happen once: moneytext is added to totalcash,
			// and no further check is scheduled.
			if (PlayerPrefs.GetInt ("times") == 0) {
				
				
				PlayerPrefs.SetInt ("times", 1);
				
				
				
				PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") + PlayerPrefs.GetInt ("moneytext"));
				
			}
			
		}
		
		
	}

	public void go ()
	{
		
		Application.LoadLevel ("MainMenuscene");
		
		
	}



}
