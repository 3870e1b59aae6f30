/*
 * Runs the mission 11 race. Each frame, Update shows a pointer to PlayerCar while the
 * Player-tagged object is at least 4 units away from it, and shows the direction arrow while the
 * player has a parent. It also steps through six waypoints by name and distance and aims the arrow
 * at the current one. The first frame the player has a parent starts an Invoke countdown that
 * locks the car, then re-enables it together with the opponent's WaypointMover.
 */
using UnityEngine;

public class Mission11Script : MonoBehaviour {

	public Vector3 Player_pos;
	public GameObject Opponent_Car,Gettin_ShowArrow,PlayerCar,Player_Main;
	public GameObject Target_;
	public GameObject Mission11way1,Mission11way2,Mission11way3,Mission11way4,Mission11way5,Mission11way6;
	private int Way_Count;
	public GameObject Show_DirectionArrow;
	bool Ready_to_Race,First_Sit,Once;
	public GameObject ui_RaceBegin,ui_RaceCount,Text_RaceCount,opponent_IndicateArrow;
	MonoBehaviour Access_Javascript;

	void Start () {
		// The mover is fetched by type name and kept as a MonoBehaviour so Count2 can enable it;
		// if none is found this is null.
		Access_Javascript =Opponent_Car.GetComponent("WaypointMover") as MonoBehaviour;
		Player_Main = GameObject.FindGameObjectWithTag("Player");
	}

	void Update () {
		float Distance_ = Vector3.Distance (Player_Main.transform.position, PlayerCar.transform.position);
		if(Distance_ < 4){
			Gettin_ShowArrow.SetActive(false);
		}else{
			Gettin_ShowArrow.SetActive(true);
		}

		// Any parent counts as seated, and the countdown starts the first frame this holds,
		// whatever the parent is.
		if(Player_Main.transform.parent!=null){
			Show_DirectionArrow.SetActive(true);
			if(!First_Sit){
				First_Sit=true;
			}
		}else if(Player_Main.transform.parent==null){
			Show_DirectionArrow.SetActive(false);
		}

		if (Way_Count == 0)
		{
			Target_=Mission11way1;
		}
		else if (Way_Count == 1)
		{
			Target_=Mission11way2;
		}
		else if (Way_Count == 2)
		{
			Target_=Mission11way3;
		}
		else if (Way_Count == 3)
		{
			Target_=Mission11way4;
		}
		else if (Way_Count == 4)
		{
			Target_=Mission11way5;
		}
		else if (Way_Count == 5)
		{
			Target_=Mission11way6;
		}

		// The radius is 45 for the first waypoint and 50 for the rest. After M11W6, Way_Count is
		// 6, no branch matches, and Target_ stays on the last waypoint.
		if (Target_.transform.name == "M11W1"){
			float Distance_between = Vector3.Distance (Show_DirectionArrow.transform.position, Mission11way1.transform.position);
			if (Distance_between < 45) {
				Way_Count = 1;
			}
		} 

		else if (Target_.transform.name == "M11W2"){
			float Distance_between = Vector3.Distance (Show_DirectionArrow.transform.position, Mission11way2.transform.position);
			if (Distance_between < 50) {
				Way_Count = 2;
			}
		} 

		else if (Target_.transform.name == "M11W3"){
			float Distance_between = Vector3.Distance (Show_DirectionArrow.transform.position, Mission11way3.transform.position);
			if (Distance_between < 50) {
				Way_Count = 3;
			}
		} 

		else if (Target_.transform.name == "M11W4"){
			float Distance_between = Vector3.Distance (Show_DirectionArrow.transform.position, Mission11way4.transform.position);
			if (Distance_between < 50) {
				Way_Count = 4;
			}
		} 

		else if (Target_.transform.name == "M11W5"){
			float Distance_between = Vector3.Distance (Show_DirectionArrow.transform.position, Mission11way5.transform.position);
			if (Distance_between < 50) {
				Way_Count = 5;
			}
		} 
		else if (Target_.transform.name == "M11W6"){
			float Distance_between = Vector3.Distance (Show_DirectionArrow.transform.position, Mission11way6.transform.position);
			if (Distance_between < 50) {
				Way_Count = 6;
			}
		} 
		Show_DirectionArrow.transform.LookAt(Target_.transform);
		if(First_Sit && !Once){
			Once=true;
			// Timeline from this frame: Set3 shows "3" at 1 s and RaceCount shows "2" at 2 s, with
			// the car locked until Count2 shows "Go" and unlocks both racers at 4 s. Count3 hides
			// the countdown UI at 5 s.
			Invoke("RaceCount",2);
			PlayerCar.GetComponent<VehicleControl>().enabled=false;
			Invoke("Set3",1);
		}
	}

	void Set3(){
		Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text="3";
	}

	void RaceCount(){
		ui_RaceBegin.SetActive(true);
		ui_RaceCount.SetActive(true);
		Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text="2";
		Invoke("Count1",1);
	}

	void Count1(){
		Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text="1";
		Invoke("Count2",1);
	}

	void Count2(){
		PlayerCar.GetComponent<VehicleControl>().enabled=true;
		Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text="Go";
		Invoke("Count3",1);
		Access_Javascript.enabled=true;
		opponent_IndicateArrow.SetActive(true);
	}

	void Count3(){
		ui_RaceBegin.SetActive(false);
		ui_RaceCount.SetActive(false);
	}
}
