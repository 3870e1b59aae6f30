/*
 * Runs a pursuer that starts chasing the player three seconds after spawning, using the player
 * object taken from Mission2Script on the object tagged "MainBug". Each frame it turns toward the
 * player and moves forward at a speed stepped by distance. When it gets close enough, it slows
 * time, swaps to the caught camera and schedules Load, which stores Won = 2 and loads LevelEnd.
 */
using UnityEngine;

public class Catch_Player : MonoBehaviour {
	public GameObject Player_;
	bool Catch_;
	public float Speed;
	// Use this for initialization
	void Start () {
		Player_ = GameObject.FindGameObjectWithTag ("MainBug").GetComponent<Mission2Script> ().Player_;
		// Catch_ stays false until Attack runs, so Update does nothing for the first 3 seconds of
		// scaled time.
		Invoke ("Attack", 3f);
	}

	// Update is called once per frame
	void Update () {
		if (Catch_) {
			float Distance = Vector3.Distance (this.gameObject.transform.position, Player_.transform.position);
			// Worked example: at a distance of 50 the speed is 20. At exactly 35, or at 10 or
			// less, no branch matches and Speed keeps its previous value.
			if (Distance >= 60f) {
				Speed = 35f;
			} else if (Distance >= 45f && Distance < 60f) {
				Speed = 20f;
			} else if (Distance < 45f && Distance > 35f) {
				Speed = 15f;
			} else if (Distance < 35f && Distance > 10f) {
				Speed = 10f;
			}
			
			this.gameObject.transform.rotation=Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (Player_.transform.position - this.gameObject.transform.position), Time.deltaTime * Speed);
			this.gameObject.transform.position+=transform.forward *Time.deltaTime*Speed;
			// When the player has no parent, the catch radius is 4 units.
			if (Distance < 4f && Player_.transform.parent==null) {
				Time.timeScale=0.01f;
				GameObject.FindGameObjectWithTag("MainBug").GetComponent<Police_ChaseScript>().Main_camera.SetActive(false);
				GameObject.FindGameObjectWithTag("MainBug").GetComponent<Police_ChaseScript>().Caughtcam.SetActive(true);
				Invoke("Load",0.7f);
				// Disabling the component stops further Update calls, so the capture runs once.
				enabled=false;
			}
			// When the player has a parent, the catch radius widens to 6 units and the delay
			// before Load is longer.
			if (Distance < 6f && Player_.transform.parent!=null) {
				Time.timeScale=0.01f;
				GameObject.FindGameObjectWithTag("MainBug").GetComponent<Police_ChaseScript>().Main_camera.SetActive(false);
				GameObject.FindGameObjectWithTag("MainBug").GetComponent<Police_ChaseScript>().Caughtcam.SetActive(true);
				Invoke("Load",1.5f);
				enabled=false;
			}
		}
	}
	void Attack(){
		Catch_ = true;
	}

	void Load(){
		PlayerPrefs.SetInt ("Won", 2);
		Application.LoadLevel ("LevelEnd");
	}
}
