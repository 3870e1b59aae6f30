/*
 * Starts one of fifteen missions in two stages, driven by the public MissionN flags. In Update,
 * the first true flag, taken in numeric order, runs its setup only once (guarded by
 * Set_MissionOnce). Setup writes a briefing into TypefeelScript and enables it, detaches the
 * player held by Mission2Script, and moves the player to a start position read from that mission's
 * own component. MissionOk_Button then activates the chosen mission's assets and manager
 * component, turns off the briefing and this component, and hands control to the camera and
 * on-screen input. Every component is fetched with GetComponent on this same GameObject, so all of
 * them must be attached to it.
 */
using UnityEngine;

public class MainScriptForAl : MonoBehaviour {

	/// <summary>
	/// Only the first true flag in this order is acted on, both here and in MissionOk_Button; if
	/// Mission3 and Mission7 are both true, mission 7 is ignored.
	/// </summary>
	public bool Mission1,Mission2,Mission3,Mission4,Mission5,Mission6,Mission7,Mission8,Mission9,Mission10,Mission11,Mission12,Mission13,Mission14,Mission15;
	/// <summary>
	/// Never cleared in this class, so setup runs at most once per component lifetime, and flags
	/// changed later start nothing.
	/// </summary>
	bool Set_MissionOnce;

	public GameObject[] Mission1_Assets;
	public GameObject[] Mission2_Assets;
	public GameObject[] Mission3_Assets;
	public GameObject[] Mission4_Assets;
	public GameObject[] Mission5_Assets;
	public GameObject[] Mission6_Assets;
	public GameObject[] Mission7_Assets;
	public GameObject[] Mission8_Assets;
	public GameObject[] Mission9_Assets;
	public GameObject[] Mission10_Assets;
	public GameObject[] Mission11_Assets;
	public GameObject[] Mission12_Assets;
	public GameObject[] Mission14_Assets;
	public GameObject[] Mission15_Assets;

	/// <summary>
	/// Found in Start and used only in MissionOk_Button to enable PlayerCamera, so Start must have
	/// run before that call.
	/// </summary>
	GameObject MainCam;

	void Start () {
		// If no active object carries the MainCamera tag this stays null, and MissionOk_Button
		// throws when it reaches the camera.
		MainCam = GameObject.FindGameObjectWithTag ("MainCamera");
	
	}
	
	void Update () {
	
		// The flag is raised before the setup call, so a setup that throws is not retried on every
		// later frame.
		if (Mission1 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission1_Fun();
		}
		else if (Mission2 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission2_Fun();
		}
		else if (Mission3 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			mission3_Fun();
		}
		else if (Mission4 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			mission4_Fun();
		}
		else if (Mission5 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission5_Fun();
		}
		else if (Mission6 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission6_Fun();
		}
		else if (Mission7 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission7_Fun();
		}
		else if (Mission8 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission8_Fun();
		}
		else if (Mission9 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission9_Fun();
		}
		else if (Mission10 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission10_Fun();
		}
		else if (Mission11 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission11_Fun();
		}
		else if (Mission12 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission12_Fun();
		}
		else if (Mission13 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission13_Fun();
		}
		else if (Mission14 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission14_Fun();
		}
		else if (Mission15 && !Set_MissionOnce) 
		{
			Set_MissionOnce = true;
			Mission15_Fun();
		}
	}

	/// <summary>
	/// Every MissionN_Fun repeats the same four steps and differs only in its text and in which
	/// component supplies the start position. Player_ always comes from Mission2Script, so that
	/// component is needed for every mission. Clearing the parent first means the player no longer
	/// follows whatever it was attached to after being placed at the new world position.
	/// </summary>
	void Mission1_Fun(){
		this.GetComponent<TypefeelScript>().Message="Drop Mike at destination, Follow the direction arrow and reach within 40 seconds";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission1ManageScript>().Player_pos;
	}

	void Mission2_Fun(){
		this.GetComponent<TypefeelScript>().Message="Get into the car near by you, drive carefully following the directions and park at destination with in 50 seconds";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		// Mission 2 takes both the player and its start position from Mission2Script.
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission2Script>().Player_pos;
	}

	void mission3_Fun(){
		this.GetComponent<TypefeelScript>().Message="Find An Ambulance and park at Hospital following the directions with in 55 seconds";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission3ManageScript>().Player_pos_to_Start;
	}

	void mission4_Fun(){
		this.GetComponent<TypefeelScript>().Message="Get in a red color car,follow Carlos with less than 80 Meters distance and maintain distance";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission4Script>().Player_pos_To_start;
	}

	void Mission5_Fun(){
		this.GetComponent<TypefeelScript>().Message="Find parking area and Steal two Vehicles within 2 minutes";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission5ManageScript>().Player_pos;
	}

	void Mission6_Fun(){
		this.GetComponent<TypefeelScript>().Message="Shoot 8 people within two minutes";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission6ManageScript>().Player_pos;
	}

	void Mission7_Fun(){
		this.GetComponent<TypefeelScript>().Message="Save Morty from Cuban";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission7Script>().player_pos;
	}

	void Mission8_Fun(){
		this.GetComponent<TypefeelScript>().Message="Wreck 5 Vehicles to complete this mission";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission8Script>().Player_pos;
	}

	void Mission9_Fun(){
		this.GetComponent<TypefeelScript>().Message="Steal an Ambulance near by you and Drive into city with speed morethan 45mph for 2 minutes to complete this mission";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission9ManageScript>().Player_Pos;
	}

	void Mission10_Fun(){
		this.GetComponent<TypefeelScript>().Message="Find a Car near by you and drive carefully to destination followed by directions arrow and reach within two minutes";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission10Managescript>().Player_Pos;
	}

	void Mission11_Fun(){
		this.GetComponent<TypefeelScript>().Message="Race with the police car";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission11Script>().Player_pos;
	}

	void Mission12_Fun(){
		this.GetComponent<TypefeelScript>().Message="Race with Red bike and go through all the checkpoints within 55 sec";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission12ManageScript>().Player_pos;
	}

	void Mission13_Fun(){
		this.GetComponent<TypefeelScript>().Message="Find any vehicle in city and kill atleast eight peoples within one minute";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission13Script>().Player_pos;
	}

	void Mission14_Fun(){
		this.GetComponent<TypefeelScript>().Message="Steal the Police car and damage enemy car";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission14ManageScript>().Player_Pos;
	}

	void Mission15_Fun(){
		this.GetComponent<TypefeelScript>().Message="Steal Red car and escape from cops for Two Minutes";
		this.GetComponent<TypefeelScript>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.transform.parent=null;
		this.GetComponent<Mission2Script>().Player_.transform.position=this.GetComponent<Mission15Script>().Player_pos;
	}

	/// <summary>
	/// Uses the same flag order as Update but ignores Set_MissionOnce, so it acts on whichever flag
	/// is first true at the moment of the call. The teardown after the chain runs even when no flag
	/// is true.
	/// </summary>
	public void MissionOk_Button(){
		if(Mission1){
			// An empty asset array simply activates nothing, and the mission's manager component
			// is still enabled.
			for(int i=0;i<Mission1_Assets.Length;i++){
				Mission1_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission1ManageScript>().enabled=true;
		}

		else if(Mission2){
			for(int i=0;i<Mission2_Assets.Length;i++){
				Mission2_Assets[i].SetActive(true);
			}
		this.GetComponent<Mission2Script>().enabled=true;
		}

		else if(Mission3){
			for(int i=0;i<Mission3_Assets.Length;i++){
				Mission3_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission3ManageScript>().enabled=true;
		}

		else if(Mission4){
			for(int i=0;i<Mission4_Assets.Length;i++){
				Mission4_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission4Script>().enabled=true;
		}

		else if(Mission5){
			for(int i=0;i<Mission5_Assets.Length;i++){
				Mission5_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission5ManageScript>().enabled=true;
		// Mission 5 also sets the player's runSpeed to 6.6. It records the mission's StartTime
		// through the static field on Mission5ManageScript, which must already point at an
		// instance, and shows the timer text from Mission2Script.
		this.GetComponent<Mission2Script>().Player_.GetComponent<PlayerBehaviour>().runSpeed=6.6f;
		Mission5ManageScript.mission5managescriptreernce.StartTime=Time.time;
		this.GetComponent<Mission2Script>().TimerCounttext.SetActive(true);
		}

		else if(Mission6){
			for(int i=0;i<Mission6_Assets.Length;i++){
				Mission6_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission6ManageScript>().enabled=true;
		}

		else if(Mission7){
			for(int i=0;i<Mission7_Assets.Length;i++){
				Mission7_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission7Script>().enabled=true;
		}

		else if(Mission8){
			for(int i=0;i<Mission8_Assets.Length;i++){
				Mission8_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission8Script>().enabled=true;
		}

		else if(Mission9){
			for(int i=0;i<Mission9_Assets.Length;i++){
				Mission9_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission9ManageScript>().enabled=true;
		}

		else if(Mission10){
			for(int i=0;i<Mission10_Assets.Length;i++){
				Mission10_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission10Managescript>().enabled=true;
		}

		else if(Mission11){
			for(int i=0;i<Mission11_Assets.Length;i++){
				Mission11_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission11Script>().enabled=true;
		}

		else if(Mission12){
		for(int i=0;i<Mission12_Assets.Length;i++){
			Mission12_Assets[i].SetActive(true);
		}
			this.GetComponent<Mission12ManageScript>().enabled=true;
		}

		else if(Mission13){
			// Mission 13 has no asset array in this class, so only its component is enabled and
			// the player's runSpeed is set to 6.5.
			this.GetComponent<Mission13Script>().enabled=true;
		this.GetComponent<Mission2Script>().Player_.GetComponent<PlayerBehaviour>().runSpeed=6.5f;
		}

		else if(Mission14){
			for (int i=0;i<Mission14_Assets.Length;i++){
				Mission14_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission14ManageScript>().enabled=true;
		}

		else if(Mission15){
			for(int i=0;i<Mission15_Assets.Length;i++){
				Mission15_Assets[i].SetActive(true);
			}
			this.GetComponent<Mission15Script>().enabled=true;
		}

		// Disabling this component stops Update, so no further mission setup can run from here.
		this.GetComponent<TypefeelScript>().enabled=false;
		this.enabled=false;
		this.GetComponent<TypefeelScript>().Bg_PrintScreen.SetActive(false);
		MainCam.GetComponent<PlayerCamera>().enabled=true;
		// Shows the ControlFreek object and hides Cancas_, PauseButton and the mission button, all
		// reached through components on this GameObject.
		this.GetComponent<CfInput_ManageScript>().ControlFreek.SetActive(true);
		this.GetComponent<CfInput_ManageScript>().Cancas_.SetActive(false);
		this.GetComponent<CfInput_ManageScript>().PauseButton.SetActive(false);
		this.GetComponent<Missions_MainScript>().Mission_Button_Ref.SetActive(false);
	}
		
}
