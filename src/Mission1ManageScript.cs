/*
 * Plays mission 1's intro and then tracks whether Mission2Script's Player_ is seated. Start chains
 * timed calls: camera animation at 0.5 s, walk at 1.5 s, sit at 7.5 s, door opening at 7.6 s. At
 * 9.5 s the walker is parented to the car and hidden, and the main camera returns. At 25 s
 * MissionAccepted fails the mission if Player_ still has no parent.
 */
using UnityEngine;

public class Mission1ManageScript : MonoBehaviour {
	
	public GameObject Mission1cam , Mission1Player , Mission1Car , MainCamera ; 
	public GameObject Mission1Car_Door;
	public GameObject Way_DirectionArrow ,PlayerToSitShow_Arrow;
	public Vector3 Player_pos ,Player_Rot;
	bool Once;
	void Start () {
		GetComponent<Mission2Script>().Player_.transform.position=Player_pos;
		Mission1cam.SetActive(true);
		MainCamera.SetActive(false);
		Invoke ("CamMove",0.5f);
		Invoke("MissionAccepted",25f);
	}
	
	void CamMove()
	{
		Mission1cam.GetComponent<Animator>().enabled=true;
		Invoke("GoPlayer",1f);
	}
	
	void MissionAccepted()
	{
		if (GetComponent<Mission2Script>().Player_.transform.parent == null) {
			print("Mission1Fail");
			PlayerPrefs.SetInt("Won",0);
			Application.LoadLevel("LevelEnd");
			
		}
	}
	void GoPlayer()
	{
		Mission1Player.GetComponent<Animator>().Play("Walk");
		Invoke("Door_Open",6.1f);
		Invoke ("Sit_PlayerGo1",6f);
		Invoke ("Sit_PlayerGo",8.0f);
	}
	void Sit_PlayerGo1()
	{
		
		Mission1Player.GetComponent<Animator>().Play("Sit");
	}
	void Sit_PlayerGo()
	{
		Mission1Player.GetComponent<Animator>().Play("Grounded");
		MainCamera.SetActive(true);
		Mission1cam.SetActive(false);
		Mission1Player.transform.parent=Mission1Car.transform;
		Mission1Player.SetActive(false);
		Showtarget.showtrgtreference.Start_MissionTime=true;
	}
	void Door_Open()
	{
		Mission1Car_Door.GetComponent<Animator>().enabled=true;
	}
	
	void Update()
	{
		if (gameObject.GetComponent<Mission2Script>().Player_.transform.parent != null) {
			Way_DirectionArrow.SetActive(true);
			PlayerToSitShow_Arrow.SetActive(false);
			// Once records Showtarget's StartTime only on the first frame the player is seated.
			if(Once ==false)
			{
				Once=true;
				Showtarget.showtrgtreference.StartTime=Time.time;
			}
		} else if (GetComponent<Mission2Script>().Player_.transform.parent == null) {
			Way_DirectionArrow.SetActive(false);
			PlayerToSitShow_Arrow.SetActive(true);
		}
	}
}
