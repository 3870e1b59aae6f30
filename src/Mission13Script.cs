/*
 * Passes the mission once DiedBy_Vehicle_Count reaches 8. After the player gains a parent, it
 * waits two seconds, then shows a minutes:seconds clock. The mission fails when a full minute has
 * elapsed.
 */
using UnityEngine;

public class Mission13Script : MonoBehaviour {
	
	public int DiedBy_Vehicle_Count;
	bool Once , StartTimer_Bool , Start_now;
	public GameObject Player_store;
	public GameObject TimeDisplay;
	float Starttime;
	public Vector3 Player_pos;
	
	void Awake()
	{
		Player_store = GameObject.FindGameObjectWithTag ("Player");
	}
	
	void Update () {
		
		if (DiedBy_Vehicle_Count >= 8 && Once == false) {
			Once=true;
			
			print ("MissionPassed");
			PlayerPrefs.SetInt("Won",1);
			Application.LoadLevel("LevelEnd");
			// Disabling the script stops Update from repeating the load on later frames.
			this.enabled = false;
		}
		
		if (Player_store.transform.parent != null && StartTimer_Bool == false) {
			StartTimer_Bool=true;
			Invoke("OnTimer",2f);
		}
		
		if (StartTimer_Bool == true && Start_now == true) {
			
			float t = Time.time - Starttime;
			// (int)t / 60 gives whole minutes, so min first reaches 1 at t = 60 s, which triggers
			// the failure below.
			float min = (int)t / 60;
			string Min = min.ToString ();
			float sec = t % 60;
			string Sec = System.Math.Round (sec, 2).ToString ();
			TimeDisplay.GetComponent<UnityEngine.UI.Text>().text = Min + ":" + Sec;
			if (min >= 1f) {
				print ("MissionFailed");
				PlayerPrefs.SetInt("Won",0);
				Application.LoadLevel("LevelEnd");
				this.enabled = false;
			}
		}
	}
	void OnTimer()
	{
		Starttime = Time.time;
		TimeDisplay.SetActive (true);
		Start_now=true;
	}
}
