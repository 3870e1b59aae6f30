using UnityEngine;

public class Mission4FollowDirection : MonoBehaviour {
	public GameObject target;
		// Update is called once per frame
		void Update () {
		transform.LookAt (target.transform);
		}
}
