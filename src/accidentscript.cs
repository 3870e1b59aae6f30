using UnityEngine;

public class accidentscript : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnCollisionEnter (Collision col)
	{
		
		Debug.Log (col.gameObject.tag);
		
	}
	
}
