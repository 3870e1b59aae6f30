/*
 * Tracks damage dealt to an enemy car. Hit scripts increment Damage_num, and Update shows the
 * matching Damage_Sprites entry; the mission passes once the count exceeds 10. The first hit sets
 * Wait_For_nextDamage, which blocks further hits until NextHit clears it three seconds later.
 * Seating the player turns on the arrows and starts the enemy's waypoint mover after 1.5 s.
 */
using UnityEngine;

public class Mission14ManageScript : MonoBehaviour { 

	public static Mission14ManageScript mission14scrReference;
	public GameObject[] Damage_Sprites;
	public int Damage_num;
	public bool Wait_For_nextDamage;
	public Vector3 Player_Pos;
	public GameObject Player_Get_in_Arrow , Show_Direction_Arrow , Enemy_Follow_indicate_arrow , enemy_car,Store_Player;
	public GameObject Mission14endenemycheck; 
	bool Once , HegetsIn , Go_Enemy;
	MonoBehaviour Access_Jscript;
	
	void Start()
	{
		Store_Player = GameObject.FindGameObjectWithTag("Player");
		Access_Jscript = enemy_car.GetComponent("WaypointMover") as MonoBehaviour;
		mission14scrReference=this;
		Mission14endenemycheck.SetActive(true);
	}
	
	void Update () {
		// Every sprite is hidden each frame, so at most one is visible after the branch below.
		for (int i=0; i < Damage_Sprites.Length; i++) {
			Damage_Sprites[i].SetActive(false); 
			
		}
		
		if (Damage_num < Damage_Sprites.Length && HegetsIn ==true) {
			Damage_Sprites[Damage_num].SetActive(true);
		} else if (Damage_num > 10) {
			Damage_Sprites[10].SetActive(true);
			print ("Mission14 Passed");
			PlayerPrefs.SetInt("Won",1);
			Application.LoadLevel("LevelEnd");
			Access_Jscript.enabled=false;
		}
		
		if (Wait_For_nextDamage == true && Once == false) {
			Once=true;
			Invoke ("NextHit", 3f);
		}
		
		
		float dis =Vector3.Distance(Store_Player.transform.position , Player_Get_in_Arrow.transform.position);
		
		if (dis < 4.8f) 
			
		{
			
			Player_Get_in_Arrow.SetActive(false);	
			
		}else 
		{
			
			Player_Get_in_Arrow.SetActive(true);	
			
		}
		
		if (Store_Player.transform.parent != null) {
			
			Enemy_Follow_indicate_arrow.SetActive(true);
			Show_Direction_Arrow.SetActive(true);
			HegetsIn=true;
			if(Go_Enemy==false)
			{
				Go_Enemy=true;
				Invoke ("GoEnemy",1.5f);
			}
			
		}
		
		Show_Direction_Arrow.transform.LookAt (enemy_car.transform);
	}
	void NextHit()
	{
		Wait_For_nextDamage=false;
		Once=false;
	}
	void GoEnemy()
	{
		Access_Jscript.enabled=true;
	}
}
