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
		
		transform.rotation=Quaternion.EulerAngles(transform.rotation.x+x/10,transform.rotation.y,transform.rotation.z+-y/10);	
		
	}
}
