/*
 * Runs a police chase mission. Once the player gains a parent, it clears the time text and starts
 * a clock one second later. While the clock runs, it sets Catch_player once the seconds part
 * passes 4, and it passes the mission when whole minutes exceed 1. Mission15catchPlayerScript uses
 * the static reference to stop the clock and set Mission15Failed, which blocks the pass.
 */
using UnityEngine;

public class Mission15Script : MonoBehaviour {
	
	public static Mission15Script mission15scriptReference;
	public GameObject Police_car , Show_Whwreis_Police;
	public Vector3 Player_pos;
	public GameObject PlayerGetinShowArrow,Store_Player,Police_ShowArrow,BackCam_ , UI_TimeStow;
	public bool Now_Display_Time , Once , Catch_player ,Mission15Failed  ;
	bool Once2;
	float Starttime;
	
	void Awake()
	{
		mission15scriptReference=this;
	}
	
	void Start()
	{
		Store_Player = GameObject.FindGameObjectWithTag ("Player");
		
		
	}
	
	void Update () {
		
		Show_Whwreis_Police.transform.LookAt (Police_car.transform);
		
		if (Now_Display_Time ==true) {
			
			float t = Time.time - Starttime;
			// min holds whole minutes: at t = 65, min is 1 and sec is 5, so min > 1 first holds at
			// t = 120.
			float min = (int)t / 60;
			float sec = t % 60;
			string Sec = System.Math.Round (sec, 2).ToString ();
			UI_TimeStow.GetComponent<UnityEngine.UI.Text>().text = min+ ":" + Sec;
			if (sec > 4f && Once2 == false) {
				Once2=true;
				Catch_player=true;
				
			} 
			if (min > 1f && Mission15Failed ==false) {
				print ("Mission15Passed");
				PlayerPrefs.SetInt("Won",1);
				Application.LoadLevel("LevelEnd");
			}
		}
		
		float dis =Vector3.Distance(PlayerGetinShowArrow.transform.position , Store_Player.transform.position);
		if (dis < 4f) {
			PlayerGetinShowArrow.SetActive(false);
		} else {
			PlayerGetinShowArrow.SetActive(true);
		}
		
		if (Store_Player.transform.parent != null) {
			Police_ShowArrow.SetActive(true);
			BackCam_.SetActive(true);
			UI_TimeStow.SetActive(true);
			if (Once == false) {
				Once=true;
				UI_TimeStow.GetComponent<UnityEngine.UI.Text>().text=string.Empty;
				Invoke("NowdisplayTimeFun",1f);
			}
		
		} 
		
	}
	void NowdisplayTimeFun()
	{
		Now_Display_Time=true;
		Starttime=Time.time;
	}
}
