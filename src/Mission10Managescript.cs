/*
 * Guides the player through seven waypoints for mission 10 against a clock. Awake publishes the
 * instance in Mis10mangeref, which Mission10ObstacleScript reads. Each frame Update maps
 * Target_change to a waypoint and advances when ArrowToShow_way comes near it. It then aims the
 * arrow, writes the elapsed time into Mission2Script's timer text, and fails the mission once more
 * than one whole minute has passed.
 */
using UnityEngine;

public class Mission10Managescript : MonoBehaviour {

	public static Mission10Managescript Mis10mangeref;
	public GameObject Mission10Way1,Mission10Way2,Mission10Way3,Mission10Way4,Mission10Way5,Mission10Way6,Mission10Way7;
	/// <summary>
	/// Values 0 to 6 select Mission10Way1 to Mission10Way7. At 7 no branch matches, so
	/// Target_Present stays on Mission10Way7 and the arrow keeps pointing there.
	/// </summary>
	public int Target_change;
	public GameObject Target_Present;
	public GameObject ArrowToShow_way;
	public GameObject WhiteCarBlast;
	public GameObject[] Obstacle_Road;
	public Vector3 Player_Pos;
	public float Start_Time;

	void Awake(){
		Mis10mangeref=this;
	}

	void Start () {
	// Start runs once, before the first Update in which the component is enabled, so the clock
	// counts from then.
	Start_Time=Time.time;
	for (int i=0;i<Obstacle_Road.Length;i++){
			Obstacle_Road[i].SetActive(true);
		}
	}

	void Update () {
		if (Target_change == 0)
		{
			Target_Present=Mission10Way1;
		}
		else if (Target_change == 1)
		{
			Target_Present=Mission10Way2;
		}
		else if (Target_change == 2)
		{
			Target_Present=Mission10Way3;
		}
		else if (Target_change == 3)
		{
			Target_Present=Mission10Way4;
		}
		else if (Target_change == 4)
		{
			Target_Present=Mission10Way5;
		}
		else if (Target_change == 5)
		{
			Target_Present=Mission10Way6;
		}
		else if (Target_change == 6)
		{
			Target_Present=Mission10Way7;
		}

		// Advancing depends on the target's object name, not on Target_change, so the waypoints
		// must be named M10W1 to M10W7 to match their slots, or the index never moves. Distance is
		// measured from the arrow, with a radius of 15 for W1 to W3 and W7 and 20 for W4 to W6.
		if (Target_Present.gameObject.transform.name == "M10W1"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way1.transform.position);
			if (Distance_between < 15) {
				Target_change = 1;
			}
		} 

		else if (Target_Present.gameObject.transform.name == "M10W2"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way2.transform.position);
			if (Distance_between < 15) {
				Target_change = 2;
			}
		} 

		else if (Target_Present.gameObject.transform.name == "M10W3"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way3.transform.position);
			if (Distance_between < 15) {
				Target_change = 3;
			}
		} 

		else if (Target_Present.gameObject.transform.name == "M10W4"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way4.transform.position);
			if (Distance_between < 20) {
				Target_change = 4;
			}
		} 
	
		else if (Target_Present.gameObject.transform.name == "M10W5"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way5.transform.position);
			if (Distance_between < 20) {
				Target_change = 5;
			}
		} 

		else if (Target_Present.gameObject.transform.name == "M10W6"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way6.transform.position);
			if (Distance_between < 20) {
				Target_change = 6;
			}
		} 
		else if (Target_Present.gameObject.transform.name == "M10W7"){
			float Distance_between = Vector3.Distance (ArrowToShow_way.transform.position, Mission10Way7.transform.position);
			if (Distance_between < 15) {
				Target_change = 7;
			}
		} 

	ArrowToShow_way.transform.LookAt(Target_Present.transform.position);
	// Example: at t = 75.456, (int)t / 60 is integer division giving 1, and 75.456 % 60 rounds to
	// 15.46, so the text reads "1:15.46". Seconds are not zero-padded, so t = 65 shows "1:5".
	float t = Time.time - Start_Time;
		float FloatMinute=((int) t / 60);
		string minutes = FloatMinute.ToString ();
		float Decimalseconds= t % 60;
		string seconds = System.Math.Round(Decimalseconds, 2).ToString ();
		this.GetComponent<Mission2Script>().TimerCounttext.SetActive(true);
		this.GetComponent<Mission2Script>().TimerCounttext.GetComponent<UnityEngine.UI.Text> ().text =  minutes + ":" + seconds;

		// Whole minutes must exceed 1, so the mission fails once t reaches 120 seconds.
		if(FloatMinute > 1){
			Debug.Log ("Mission10 Fail");
			PlayerPrefs.SetInt ("Won", 0);
			Application.LoadLevel ("LevelEnd");
		}
	}
}
