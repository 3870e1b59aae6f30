/*
 * Runs mission 7. When the player comes within 6 units of the innocent, Enemy3 switches from
 * kicking to chasing the player. Each death then activates the next enemy 3 s later, in the order
 * Enemy3, Enemy1, Enemy4, Enemy2. All four dead is a win. The mission fails if the innocent takes
 * more than 60 kicks, or if the player goes beyond 20 units after the fight has started.
 */
using UnityEngine;

public class Mission7Script : MonoBehaviour {
	public static Mission7Script Mission7ScriptReference;

	public Vector3 player_pos;
	public GameObject Innocent;
	public bool Scared;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	/// <summary>
	/// Raised by Mission7KickContiScript once per kick, so the 61st kick fails the mission.
	/// </summary>
	public int Innocent_Health;


	bool EnemyAttack_;
	/// <summary>
	/// These once-flags stop each stage, which is tested every frame, from firing more than once.
	/// </summary>
	bool Once1;
	bool Once2;
	bool Once3;
	bool Once4;

	void Awake () {
		Mission7ScriptReference = this;
	}
	void Update () {
		if (Innocent_Health > 60) {
			print("Mission7Failed");
			PlayerPrefs.SetInt("Won", 0);
			Application.LoadLevel("LevelEnd");
		} 
		float	DistFromplayer = Vector3.Distance (gameObject.GetComponent<Mission2Script> ().Player_.transform.position, Innocent.transform.position);
		if (DistFromplayer < 6f && !Once1) {
			Once1 = true;
			// Stop is set because the kick loop's Start checks it before scheduling the next kick.
			Enemy3.GetComponent<Mission7KickContiScript>().Stop = true;
			Enemy3.GetComponent<Mission7KickContiScript>().enabled = false;
			Enemy3.GetComponent<Mission7Enemyscript>().enabled = true;
			Enemy3.GetComponent<Mission7Enemyscript>().CheckNow = true;
			// Scared turns on the distance-based fail check below.
			Scared = true;
		}

		if (Enemy3.GetComponent<Mission7Enemyscript>().I_Dead && !Once2) {
			Once2 = true;
			// The names do not match the enemies: Enm1 wakes Enemy1, Enm2 wakes Enemy4, and Enm3
			// wakes Enemy2.
			Invoke("Enm1",3.0f);
		}
		if (Enemy1.GetComponent<Mission7Enemyscript>().I_Dead && !Once3) {
			Once3 = true;
			Invoke("Enm2",3.0f);
		}
		if (Enemy4.GetComponent<Mission7Enemyscript>().I_Dead && !Once4) {
			Once4 = true;
			Invoke("Enm3",3.0f);
		}
		if (Enemy1.GetComponent<Mission7Enemyscript>().I_Dead && Enemy2.GetComponent<Mission7Enemyscript>().I_Dead && Enemy3.GetComponent<Mission7Enemyscript>().I_Dead && Enemy4.GetComponent<Mission7Enemyscript>().I_Dead) {
			print("Mission7Complete");
			PlayerPrefs.SetInt("Won", 1);
			Application.LoadLevel("LevelEnd");
		}
		// Once the fight has started, leaving the innocent further than 20 units fails the
		// mission.
		if (Scared && DistFromplayer >20) {
			print("Mission7Failed");
			PlayerPrefs.SetInt("Won", 0);
			Application.LoadLevel("LevelEnd");
		}
	}
	void Enm1 () {
		Enemy1.GetComponent<Mission7KickContiScript>().Stop = true;
		Enemy1.GetComponent<Mission7KickContiScript>().enabled = false;
		Enemy1.GetComponent<Mission7Enemyscript>().CheckNow = true;
		Enemy1.GetComponent<Mission7Enemyscript>().enabled = true;
	}
	void Enm2 () {
		Enemy4.GetComponent<Mission7KickContiScript>().Stop = true;
		Enemy4.GetComponent<Mission7KickContiScript>().enabled = false;
		Enemy4.GetComponent<Mission7Enemyscript>().CheckNow = true;
		Enemy4.GetComponent<Mission7Enemyscript>().enabled = true;
	}
	void Enm3 () {
		Enemy2.GetComponent<Mission7KickContiScript>().Stop = true;
		Enemy2.GetComponent<Mission7KickContiScript>().enabled = false;
		Enemy2.GetComponent<Mission7Enemyscript>().CheckNow = true;
		Enemy2.GetComponent<Mission7Enemyscript>().enabled = true;
	}
}
