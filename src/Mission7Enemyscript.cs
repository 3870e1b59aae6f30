/*
 * Drives one mission 7 enemy. While CheckNow is set it walks toward the Player-tagged object.
 * Within 1.5 units it starts a kick loop every 5 s, and each kick makes the player play GotHit. It
 * dies when the player's fight animation plays after contact and after a 6 s grace period.
 */
using UnityEngine;
using System;

public class Mission7Enemyscript : MonoBehaviour {

	public bool Player_notCame;
	public bool I_Dead;
	public bool CheckNow;
	public float Attack_speed;
	public Boolean Once;
	public bool EnemyDead;
	public bool Canbedead;

	void Start () {
		// The enemy cannot be killed during its first 6 seconds.
		Invoke ("Canbedeadon", 6f);
	}

	void	Canbedeadon () {
		Canbedead = true;
	}

	void Update () {
		if (CheckNow) {
			float distance = Vector3.Distance (gameObject.transform.position, GameObject.FindGameObjectWithTag("Player").transform.position);
			if (distance>1.5f) {
				GetComponent<Animator>().Play("Walk");
				gameObject.transform.LookAt(GameObject.FindGameObjectWithTag ("Player").transform);
				// It moves 0.05 units per frame, so its approach speed depends on the frame rate.
				gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,GameObject.FindGameObjectWithTag("Player").transform.position, 0.05f);
			}
			else{
				Player_notCame = true;
				// Once makes sure the self-repeating Kick_ loop starts only one time.
				if(!Once){
					GetComponent<Animator>().Play("Grounded");
					Once = true;
					Kick_();
				}
			}
		}

		// The player's second child holds the Animator; all three conditions must hold before
		// death is scheduled 0.4 s later.
		if (GameObject.FindGameObjectWithTag ("Player").transform.GetChild(1).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("fight") && Player_notCame && Canbedead) {
			Invoke ("DeadAnimPaly", 0.4f);
		}
	}
	void DeadAnimPaly () {
		GetComponent<Animator>().Play("death");
		EnemyDead = true;
		I_Dead = true;
		// Disabling the component stops Update, so no further death calls are queued.
		enabled = false;
	}
	void Kick_ () {
		if(!EnemyDead){
			// Random.Range with ints excludes the maximum, so the clip is Hit1, Hit2 or Hit3.
			GetComponent<Animator>().Play("Hit"+ UnityEngine.Random.Range(1,4));
			Invoke ("Hiteffectplayer",0.3f);
			// The EnemyDead check at the top ends this 5-second repeat once the enemy has died.
			Invoke("Kick_",5.0f);
		}
	}
	void Hiteffectplayer () {
		if (!EnemyDead) {
			GameObject.FindGameObjectWithTag ("Player").transform.GetChild(1).GetComponent<Animator>().Play("GotHit");
		}
	}
}
