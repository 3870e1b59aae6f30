/*
 * Drives mission 2 and holds Player_ and TimerCounttext, which other mission scripts read through
 * GetComponent. When Stop_now is set, it freezes the main car and stops the clock. If the player
 * then has no parent, it switches to the enemy camera, and 4.5 s later it activates Mission2Cam.
 * That starts the blast: the enemy is hidden at 1 s, the wreck is shown at 1.5 s, and LevelEnd
 * loads 3 s later.
 */
using UnityEngine;

public class Mission2Script : MonoBehaviour {
	
	public static Mission2Script Mission2ScriptReference;
	public Vector3 Player_pos , Player_rot;
	public GameObject Player_ , Arrow_ , Blast_Body , Sitting_pos;
	public GameObject Direction_Arrow,Mission2_DestinationupdownArrow;
	public bool Stop_now,Getin,Enemy_GetIn;
	public GameObject Car_BeforeDestroy,Car_AfterDestroy;
	public GameObject Mission2Cam,Mission2_ParkingArea, Mission2_MainCar,EnemyGetIn_SeeCam;
	public GameObject Mission2Enemy , TimerCounttext;
	float Starttime;
	bool Once,StopTimer;
	
	// Use this for initialization
	void Start () {
		Mission2ScriptReference=this;
		Starttime=Time.time;
	}
	// Update is called once per frame
	void Update () {
		float dis=Vector3.Distance(Player_.transform.position , Arrow_.transform.position);
		// At exactly 4 units neither branch runs, so the arrow keeps its previous state.
		if (dis < 4f && Stop_now ==false) {
			Arrow_.SetActive (false);
		} else if (dis > 4f && Stop_now ==false) {
			Arrow_.SetActive (true);
		}
		
		if (Player_.transform.parent != null && Player_.transform.parent.name == "M2Car" && Stop_now ==false) {
			Direction_Arrow.SetActive(true);
		}  
		// Once schedules the blast a single time. It also closes the enemy walk-in branch below,
		// so that branch only runs between the enemy camera turning on and Mission2Cam activating.
		if (Once == false && Mission2Cam.activeSelf) {
			Once=true;
			
			Mission2_MainCar.SetActive(false);
			Car_BeforeDestroy.SetActive(true);
			Car_AfterDestroy.SetActive(false);
			Invoke ("EnemyOff",1f);
			Invoke ("Blasht",1.5f);
			
		}
		
		if (Player_.transform.parent == null && Stop_now ==true && Getin == false) {
			GetComponent<Mission1ManageScript>().MainCamera.SetActive(false);
			EnemyGetIn_SeeCam.SetActive(true);
			Getin=true;
			Invoke("Blasthelp",4.5f);
		}
		
		// This repeats every frame while stopped with the player still seated. The branch above
		// sets Getin first on the frame the player gets out, so it runs no further.
		if (Stop_now ==true && Getin == false) {
			print("GetdownFromCar");
			Mission2_MainCar.GetComponent<VehicleControl>().enabled=false;
			Mission2_MainCar.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			StopTimer=true;
		}
		if (Enemy_GetIn ==false && EnemyGetIn_SeeCam.activeSelf==true && Once == false) {
			Enemy_GetIn=true;
			Mission2_MainCar.SetActive(false);
			Car_BeforeDestroy.SetActive(true);
			Mission2Enemy.GetComponent<Animator>().Play("Walk");
			Mission2Enemy.GetComponent<GetInScriptM2>().enabled=true;
			Player_.SetActive(false);
		}
		
		if (StopTimer == false) {
			float t = Time.time - Starttime;
			float min = (int)t / 60;
			string Min = min.ToString ();
			float sec = t % 60;
			string Sec = System.Math.Round (sec, 2).ToString ();
			TimerCounttext.SetActive(true);
			TimerCounttext.GetComponent<UnityEngine.UI.Text>().text=Min + ":" + Sec;
			// Only the seconds part is compared, so the clock fails between 55 and 60 s of each
			// minute, for example at t = 56.
			if (sec > 55f) {
				Debug.Log ("Mission2Failed");
				PlayerPrefs.SetInt("Won",0);
				Application.LoadLevel("LevelEnd");
			}
		}
	}
	
	
	void Blasht()
	{
		Car_AfterDestroy.SetActive(true);
		Car_BeforeDestroy.SetActive(false);
		Mission2_MainCar.SetActive(false);
		print ("Mission2_Completed");
		PlayerPrefs.SetInt("Won",1);
		Invoke ("Wait", 3f);	
	}
	
	void Blasthelp()
	{
		Mission2Cam.SetActive(true);
	}
	
	
	void EnemyOff()
	{
		Mission2Enemy.SetActive(false);
	}
	
	void Wait()
	{
		Application.LoadLevel("LevelEnd");
	}
}
