/*
 * Publishes itself through a static reference set in Awake, and hides Gun_Arrow once GunToBlast's
 * root object is named "Player".
 */
using UnityEngine;

public class Mission8Script : MonoBehaviour {
	public static Mission8Script Mission8scrptreference;

	public GameObject Gun_Arrow;
	public GameObject GunToBlast;
	public Vector3 Player_pos;

	void Awake () {
		Mission8scrptreference = this;
	}
	void Update () {
		if(GunToBlast.transform.root.transform.name == "Player") {
			Gun_Arrow.SetActive(false);
		}
	}
}
