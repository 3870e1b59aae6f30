/*
 * Runs mission 9 as a speed test while the player has a parent. Speed is the car's movement per
 * physics step. Twelve seconds after entry, a speed under 35 fails. Once speed first passes 60,
 * any step below 35 fails, and 30 s later the result is a win if speed is above 35.
 */
using UnityEngine;

public class Mission9ManageScript : MonoBehaviour {
	public GameObject Car_Pos;
	/// <summary>
	/// Starts at the origin, so the first measured step would be the car's full distance from it.
	/// </summary>
	Vector3 LastPosition = Vector3.zero;
	
	public bool speedCheckstart;
	public bool Once;
	public bool Once1;
	public bool Once2;
	public bool Check_GoingSpeedAbove40;

	public float Speed;
	public Vector3 Player_Pos;
	void FixedUpdate() {
		if (GetComponent<Mission2Script> ().Player_.transform.parent != null) {
			//Getting the speed of the car
			Speed = (Car_Pos.transform.position - LastPosition).magnitude;
			LastPosition = Car_Pos.transform.position;
			// Scaled and rounded; for example, a 0.456-unit step gives 45.6, which rounds to 46.
			Speed = Speed *	100;
			Speed = Mathf.Round (Speed);
			GetComponent<Mission2Script> ().TimerCounttext.SetActive (true);
			GetComponent<Mission2Script> ().TimerCounttext.GetComponent<UnityEngine.UI.Text>().text =  "Speed " + Speed.ToString ();
		}
		if (!Check_GoingSpeedAbove40 && GetComponent<Mission2Script> ().Player_.transform.parent != null) {
			Check_GoingSpeedAbove40 = true;
			Invoke ("Check_GoingSpeedAbove40_Fun", 12.0f);
		}
		if (Speed < 35 &&  speedCheckstart && GetComponent<Mission2Script> ().Player_.transform.parent != null) {//checking speed if below 35 going to fail the mission
			print ("Mission9Fail");
			PlayerPrefs.SetInt("Won", 0);
			Application.LoadLevel("LevelEnd");
			// Disabling the component stops later FixedUpdate calls from firing the fail again.
			enabled = false;
		}
		if (!Once && GetComponent<Mission2Script> ().Player_.transform.parent != null) {
			if(!Once2){
				Once2 = true;
				// Zeroes the first reading, which is inflated by LastPosition starting at the
				// origin, so it cannot pass the 60 threshold by mistake.
				Speed = 0;
			}
			if (Speed > 60 && GetComponent<Mission2Script> ().Player_.transform.parent != null) {
				Once =	true;
				// From here on, the per-step check above fails the mission on any reading below
				// 35.
				speedCheckstart =	true;
				if (!Once1) {
					Once1 = true;
					Invoke ("CheckDrivingWinLose", 30.0f);
				}
			}
		}
	}
	void CheckDrivingWinLose () {
		// A speed of exactly 35 escapes the per-step fail but still loses here, because the test
		// is strictly greater than 35.
		if (Speed > 35 && GetComponent<Mission2Script> ().Player_.transform.parent != null) {//checking if the player completed the mission
			print ("Mission9Passed");
			PlayerPrefs.SetInt ("Won", 1);
			Application.LoadLevel("LevelEnd");
			enabled = false;
		} else {//failed the mission
			print ("Mission9fail");
			PlayerPrefs.SetInt ("Won", 0);
			Application.LoadLevel("LevelEnd");
		}
	}
	/// <summary>
	/// Scheduled 12 s after the player first has a parent; it applies whether or not the 60
	/// threshold was ever reached.
	/// </summary>
	void Check_GoingSpeedAbove40_Fun () {
		if (Speed < 35) {
			print ("Mission9Fail");
			PlayerPrefs.SetInt("Won", 0);
			Application.LoadLevel("LevelEnd");
		}
	}
}
