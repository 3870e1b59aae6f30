/*
 * Runs a bike race against a waypoint-driven opponent. When the player object first gains a
 * parent, it waits two seconds and runs a 3-2-1-Go countdown through chained Invoke calls. On "Go"
 * it enables the opponent's mover and starts a clock, and shortly after it hands the player's
 * BikeControl back. Update shows only the checkpoint indexed by Touch_. It fails the mission to
 * LevelEnd when the seconds part of the clock passes 55.
 */
using UnityEngine;

public class Mission12ManageScript : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Start; Mission12WinCheckScript reads Touch_ through this reference.
	/// </summary>
	public static Mission12ManageScript Mission12managereference;
	public GameObject Show_ArrowUpDownPlayer , StorePlayer , PlayerBike , OpponentBike;
	public GameObject Show_ArrowUpDownOpponent;
	public GameObject Player_Godirection_Arrow;
	public Vector3 Player_pos;
	public GameObject Destination;
	MonoBehaviour Access_JscriptBike;
	bool Playersit_Check , Once;
	public bool Now_timer_on;
	public GameObject[] Check_points;
	/// <summary>
	/// Index of the checkpoint currently shown; Mission12WinCheckScript requires it to be at least
	/// 14 to win. Nothing in this class changes it.
	/// </summary>
	public int Touch_;
	public float StartTime;


	void Start()
	{
		Mission12managereference=this;
		StorePlayer=GameObject.FindGameObjectWithTag ("Player");
		// Fetched by component name and cast, so the result is null if the opponent has no
		// component called WaypointMover.
		Access_JscriptBike = OpponentBike.GetComponent("WaypointMover")as MonoBehaviour;

	}

	void Update () {

		float Dis=Vector3.Distance(StorePlayer.transform.position , PlayerBike.transform.position);
		if (Dis < 4f) {
			
			Show_ArrowUpDownPlayer.SetActive(false);   
			
		} else {
			
			Show_ArrowUpDownPlayer.SetActive(true);   
			
		}
		
		if (StorePlayer.transform.parent != null)
		{
			Playersit_Check=true;
		}
		// Once keeps the countdown to a single start even though Playersit_Check stays true
		// afterwards. The bike stays disabled until StopDisp re-enables it.
		if (Playersit_Check == true && Once == false) {
			Once=true;
			
			Invoke ("ReadyCount",2f);
			PlayerBike.GetComponent<BikeControl>().enabled = false;
		}
		
		// The bound test keeps Check_points[Touch_] in range; once Touch_ reaches the array
		// length, the checkpoints keep their last state.
		if (Touch_ < Check_points.Length && Playersit_Check==true) {
			for(int i=0;i < Check_points.Length;i++)
			{
				Check_points[i].SetActive(false);
			}
			
			Check_points[Touch_].SetActive(true);
		}
		
		if(Now_timer_on)
		{
			float T = Time.time - StartTime;
			// The integer division gives whole minutes: at T = 125.4, min is 2 and sec is 5.4,
			// shown as "2:5.4".
			float min = (int)T / 60;
			string Min = min.ToString ();
			float sec =T%60;
			string Sec = System.Math.Round (sec, 2).ToString ();
			GetComponent<Mission2Script>().TimerCounttext.SetActive(true);
			GetComponent<Mission2Script>().TimerCounttext.GetComponent<UnityEngine.UI.Text>().text=Min + ":" + Sec;
			// Only the seconds part is compared, so at T = 56 this fails, while at T = 61 (sec 1)
			// it does not.
			if (sec > 55f) {
				print ("Mission12Failed");
				PlayerPrefs.SetInt("Won",0);
				Application.LoadLevel("LevelEnd");
			}
			
		}
		
	}
	/// <summary>
	/// ReadyCount shows "3", then each step schedules the next one second later, so "Go" arrives
	/// three seconds after ReadyCount.
	/// </summary>
	void ReadyCount()
	{
		GetComponent<Mission11Script>().ui_RaceBegin.SetActive (true);
		GetComponent<Mission11Script>().ui_RaceCount.SetActive (true);
		GetComponent<Mission11Script>().Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text= "3";
		Invoke("Go2",1f);
	}
	void Go2()
	{
		GetComponent<Mission11Script>().Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text= "2";
		Invoke("Go1",1f);
	}  
	void Go1()
	{
		GetComponent<Mission11Script>().Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text= "1";
		Invoke("Go",1f);
		Show_ArrowUpDownOpponent.SetActive (true);
		
	}
	/// <summary>
	/// The opponent and the clock start in the same frame; StopDisp runs 0.35 s later to hide the
	/// countdown UI and re-enable the player's bike.
	/// </summary>
	void Go()
	{
		GetComponent<Mission11Script>().Text_RaceCount.GetComponent<UnityEngine.UI.Text>().text= "Go";
		Access_JscriptBike.enabled=true;
		Invoke ("StopDisp", 0.35f);
		StartTime = Time.time;
		Now_timer_on=true;
	}
	void StopDisp()
	{
		GetComponent<Mission11Script>().ui_RaceBegin.SetActive (false);
		GetComponent<Mission11Script>().ui_RaceCount.SetActive (false);
		PlayerBike.GetComponent<BikeControl>().enabled = true;
	}
	
}
