/*
 * Runs a tailing mission. Once the player is seated, the enemy's waypoint mover starts after 1.5
 * s, and the enemy-to-car distance is shown each frame. The mission fails if that distance exceeds
 * 85, or if it drops below 5 after the near check is armed. Arming follows a short slow-motion
 * moment: CamSlow sets timeScale to 0.01, CamFast restores it, and the near check turns on 5 s
 * later.
 */
using UnityEngine;

public class Mission4Script : MonoBehaviour {
	public Vector3 Player_pos_To_start;
	GameObject Player_Ref;
	public GameObject Mission4Waypoints , EnemyArrow ,Mission4PlayerCarref ,Mission4GetInArrow;
	MonoBehaviour Store_WayScript;
	/// <summary>
	/// Static, so other scripts can read the latest distance without a reference to this instance.
	/// </summary>
	public static float Calculate_Dis_from_Enemy;
	bool Once , CheckNearCome;
	

	void Start()
	{
	Store_WayScript = Mission4Waypoints.GetComponent("WaypointMover") as MonoBehaviour;
		Player_Ref = GetComponent<Mission2Script>().Player_;
		
		
	}
	
	void Update () {
										 
		if (Player_Ref.transform.parent != null && Once ==false) {
				Once = true;
				Invoke("GoEnemy",1.5f);	
		} 
		if (Player_Ref.transform.parent != null) {
			Mission4GetInArrow.SetActive(false);
				Calculate_Dis_from_Enemy=Vector3.Distance(Mission4Waypoints.transform.position , Mission4PlayerCarref.transform.position);
			GetComponent<Mission2Script>().TimerCounttext.SetActive(true);
			GetComponent<Mission2Script>().TimerCounttext.GetComponent<UnityEngine.UI.Text>().text="Distance " + Mathf.Round (Calculate_Dis_from_Enemy).ToString ();

				if (Calculate_Dis_from_Enemy > 85f)
				{
					print ("MissionFail with long dis");
				PlayerPrefs.SetInt("Won",0);
				Application.LoadLevel("LevelEnd");
			
				} else if (Calculate_Dis_from_Enemy < 5f && CheckNearCome == true)
				{
					print("Missionfail with less dis");
				PlayerPrefs.SetInt("Won",0);
				Application.LoadLevel("LevelEnd");
				}
		} if (Player_Ref.transform.parent == null) {
			Mission4GetInArrow.SetActive(true);
				
		}
	}
	
	public void GoEnemy()
	{
		Store_WayScript.enabled = true;
		Invoke("CamSlow",2f);
	}
	
	public void CamSlow()
	{
		EnemyArrow.SetActive (true);
		EnemyArrow.transform.GetChild (0).GetComponent<IndicateOwn> ().enabled = false;
		Time.timeScale = 0.01f;
		
		// Invoke delays run on scaled time, so 0.04 s at a timeScale of 0.01 lasts about 4 real
		// seconds.
		Invoke ("CamFast", 0.04f);
	}
	
	public void CamFast()
	{
		EnemyArrow.transform.GetChild (0).GetComponent<IndicateOwn> ().enabled = true;
		Time.timeScale = 1f;
		Invoke ("AllowNearcheckVariable", 5f);
	}
	
	
	public void AllowNearcheckVariable()
	{
		CheckNearCome=true;
	}
}
