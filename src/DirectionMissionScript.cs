/*
 * Each physics step computes the unit direction from the player to the mission place and sorts it
 * into one of four x/z quadrants.
 */
using UnityEngine;

public class DirectionMissionScript : MonoBehaviour {
	
	public static DirectionMissionScript dirmis_ref;
	public GameObject Mission_Place;
	public GameObject Player_;
	float DistanceFromMission;
	float Angle_;
	public GameObject Ring;
	float z1;
	
	MonoBehaviour Radorscript;
	Vector3 Direction;
	
	
		
	void Awake(){
	// Publishes this instance statically and fetches the RadarArrows component by name from the
	// vehicle camera held by this object's AIContoller.
	dirmis_ref =  this;
		Radorscript = GetComponent<AIContoller>().vehicleCamera.GetComponent("RadarArrows") as MonoBehaviour;
	}
	
		void Start () {
					
	}
					
	void FixedUpdate () {

		Direction = (Mission_Place.transform.position - Player_.transform.position);
		float dist = Direction.magnitude;
		// Dividing by the distance gives a unit vector; zero distance gives NaN.
		var endDir = Direction/dist;
		
		if(endDir.x<0 && endDir.z>0)
		{
		}
		
		else if (endDir.x>0 && endDir.z>0)
		{
		}
		else if (endDir.x<0 && endDir.z<0)
		{
		}
		else if (endDir.x>0 && endDir.z<0)
		{
		}
		
	}
	}
