using UnityEngine;

public class tset : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	public float x;
	public float y;
	
	// Update is called once per frame
	void Update () {
		
		
		x=CFInput.GetAxis("Vertical");
		y=CFInput.GetAxis("Horizontal");
		
		Vector3 angles=transform.eulerAngles*Mathf.Deg2Rad;
		transform.rotation=Quaternion.EulerAngles(angles.x+x/10,angles.y,angles.z+-y/10);	
		
	}
}
