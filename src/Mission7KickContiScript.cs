/*
 * Replays Hit2 every KickTime seconds by calling Start again, and raises Innocent_Health each time
 * until Stop is set.
 */
using UnityEngine;
using System;

public class Mission7KickContiScript : MonoBehaviour {

	public float KickTime;
	public Boolean Stop;

	void Start () {
		if (!Stop) {
			GetComponent<Animator>().Play("Hit2");
			Invoke("Start", KickTime);
			Mission7Script.Mission7ScriptReference.Innocent_Health++;
		}
	}
}
