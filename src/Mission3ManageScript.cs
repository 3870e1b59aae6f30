/*
 * Points an arrow along five route markers and runs a mission clock. target_Change selects the
 * current marker. When the arrow comes within 35 units of it (45 for the second marker), the index
 * advances and the next frame retargets. The branch is chosen by the marker's object name, so each
 * marker must carry its "M3H" name to advance.
 */
using UnityEngine;
public class Mission3ManageScript : MonoBehaviour {
	public GameObject waytoHosp1 , WaytoHosp2 , WaytoHosp3 , WaytoHosp4 , WaytoHosp5 , Target_;
	public GameObject Arrow_To_Hospital;
	public Vector3 Player_pos_to_Start;
	float Starttime;
	int target_Change;
	
	// Use this for initialization
	void Start () {
		
		Starttime=Time.time;
	}
	// Update is called once per frame
	void Update () {
		// After the fifth marker, target_Change is 5: no case matches and Target_ stays the fifth
		// marker, whose branch keeps setting 5.
		if (target_Change == 0) {
			Target_=waytoHosp1;
		} else if (target_Change == 1) {
			Target_=WaytoHosp2;
		} else if (target_Change == 2) {
			Target_=WaytoHosp3;
		} else if (target_Change == 3) {
			Target_=WaytoHosp4;
		} else if (target_Change == 4) {
			Target_=WaytoHosp5;
		}
		
		
		if (Target_.transform.name == "M3H1") //WaytoHosp1
		{
			float Dis_h1 = Vector3.Distance(Arrow_To_Hospital.transform.position , waytoHosp1.transform.position);
			if (Dis_h1 < 35f) {
				target_Change=1;
			}
		} else if (Target_.transform.name == "M3H2")
		{
			
			float Dis_h2 = Vector3.Distance(Arrow_To_Hospital.transform.position , WaytoHosp2.transform.position);
			if (Dis_h2 < 45f) {
				target_Change=2;
			}
			
		} else if (Target_.transform.name == "M3H3")
		{
			
			float Dis_h3 = Vector3.Distance(Arrow_To_Hospital.transform.position , WaytoHosp3.transform.position);
			if (Dis_h3 < 35f) {
				target_Change=3;
			}
			
		} else if (Target_.transform.name == "M3H4")
		{
			
			float Dis_h4 = Vector3.Distance(Arrow_To_Hospital.transform.position , WaytoHosp4.transform.position);
			if (Dis_h4 < 35f) {
				target_Change=4;
			}
			
		} else if (Target_.transform.name == "M3H5")
		{
			
			float Dis_h5 = Vector3.Distance(Arrow_To_Hospital.transform.position , WaytoHosp5.transform.position);
			if (Dis_h5 < 35f) {
				target_Change=5;
			}
		}
		Arrow_To_Hospital.transform.LookAt (Target_.transform);
		
		float T = Time.time - Starttime;
		// For example, T = 54.3 shows "0:54.3"; at T = 55.1 the seconds exceed 55 and the mission
		// fails.
		float min = (int)T / 60;
		string Min = min.ToString ();
		float sec =T%60;
		string Sec = System.Math.Round (sec, 2).ToString ();
		GetComponent<Mission2Script>().TimerCounttext.SetActive(true);
		GetComponent<Mission2Script>().TimerCounttext.GetComponent<UnityEngine.UI.Text>().text=Min + ":" + Sec;
		if (sec > 55f) {
			print ("Mission3 Failed");
			PlayerPrefs.SetInt("Won",0);
			Application.LoadLevel("LevelEnd");
			// Disabling the script stops Update from loading the scene again on later frames.
			this.enabled=false;
		}
		
	}
	
}
