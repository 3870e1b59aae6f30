/*
 * Bobs the object by 0.05 units per frame, reversing direction every 0.3 seconds through a Start,
 * Down, Up timer loop. When CheckPlayerCame is set, the object hides once the player is within 4
 * units of its root.
 */
using UnityEngine;

public class IndicateOwn : MonoBehaviour
{

	bool UpDown;
	
	public bool CheckPlayerCame;
	public GameObject Player_Main;
	void Start() {
		
		Player_Main = GameObject.FindGameObjectWithTag ("Player");
		Invoke ("Down", 0.3f);
	}

	void Update()
	{
		if (!UpDown)
		{
			float speed = 0.05f;
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,
			                                            gameObject.transform.position.y + speed ,
			                                            gameObject.transform.position.z);
		}
		else if (UpDown)
		{
			float speed = 0.05f;
            gameObject.transform.position = new Vector3(gameObject.transform.position.x,
			                                            gameObject.transform.position.y - speed ,
			                                            gameObject.transform.position.z);
		}

		if (CheckPlayerCame)
		{
			// The distance is measured from the root object, not from this bobbing child.
			float dist = Vector3.Distance(Player_Main.transform.position, transform.root.gameObject.transform.position);
			if (dist < 4)
			{
				gameObject.SetActive(false);
			}
		}
	}
	
	void Down(){
		
		UpDown = true;
		Invoke ("Up", 0.3f);
        
    }

	void Up(){

		UpDown = false;
		// Calling Start again finds the player again and schedules Down, which keeps the cycle
		// going.
		Start ();
	}




	

}
