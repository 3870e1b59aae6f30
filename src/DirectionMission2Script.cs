/*
 * Points this object at a sequence of three waypoints, moving on when it comes close to each one,
 * and ends the mission when the last is reached.
 */
using UnityEngine;

public class DirectionMission2Script : MonoBehaviour {
	public Transform Target1;
	public Transform Target2;
	public Transform Target3;
	public Transform  MainTarget;
	int Way_Count;
	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Way_Count == 0)
		{
			MainTarget = Target1;
		}
		else if(Way_Count == 1)
		{
			MainTarget = Target2;
		}
		else if(Way_Count == 2)
		{
			MainTarget = Target3;
		}

		
		// The stage is chosen by an exact, case-sensitive name match; the first two waypoints
		// advance within 45 units, the last needs under 10.
		if(MainTarget.transform.name == "M2Way1")
		{
			float dist1 = Vector3.Distance(this.gameObject.transform.position, Target1.position);
			if(dist1 < 45)
			{
				Way_Count = 1;
			}
		}
		else if(MainTarget.transform.name == "M2way2")
		{
			float dist2 = Vector3.Distance(this.gameObject.transform.position, Target2.position);
			if(dist2 < 45)
			{
				Way_Count = 2;
			}
		}
		else if(MainTarget.transform.name == "M2Way3")
		{
			float dist3 = Vector3.Distance(this.gameObject.transform.position, Target3.position);
			if(dist3 < 10)
			{
				// Tells the shared mission object to stop, hides its parking area and arrow, then
				// disables this object so Update no longer runs.
				Mission2Script.Mission2ScriptReference.Stop_now = true;
				Mission2Script.Mission2ScriptReference.Mission2_ParkingArea.SetActive(false);
				Mission2Script.Mission2ScriptReference.Mission2_DestinationupdownArrow.SetActive(false);
				
				this.gameObject.SetActive(false);
				print ("Reached");
			}
		 }
		
		transform.LookAt(MainTarget);
	
}
	}
