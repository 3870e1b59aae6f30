/*
 * Drives a chaser toward the player car. Beyond 30 units it turns and moves at a speed equal to
 * the distance. Five seconds after a chase starts, BustedCheckBool checks the distance again and
 * decides whether the chaser switches to close pursuit at a fixed speed of 15.
 */
using UnityEngine;

public class Follow_PlayerCarMission15 : MonoBehaviour
{
	public GameObject Player_Car;
	public bool Follow;
	public float Attack_Speed;
	bool Once;
    bool Power_to_catch;
    public GameObject Show_WhereIs_police;
    

	void Update()
	{
        
        var dist = Vector3.Distance(gameObject.transform.position, Player_Car.transform.position);
		// Example: at 40 units Follow is true and this frame's step is 40 * deltaTime, so a
		// farther car is closed on faster.
		if (dist > 30)
			Follow = true;
		else
			Follow = false;
		if (Follow) {
			transform.rotation = Quaternion.Slerp (transform.rotation,
			                                      Quaternion.LookRotation (Player_Car.transform.position - transform.position),dist * Time.deltaTime);
			transform.position += transform.forward * Time.deltaTime * dist;

		if (!Once) {
				Once = true;
				// Once keeps a second check from being scheduled while one is pending; if the
				// check finds the car close, it clears Once so the next chase schedules a new
				// check.
				Invoke ("BustedCheckBool", 5);
			}

		}
        if (Power_to_catch)
        {
            if (!Follow)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(Player_Car.transform.position - transform.position),  15 * Time.deltaTime);
                transform.position += transform.forward * Time.deltaTime * 15;
            }
        }

        if (!Follow)
        {
            // Close pursuit also runs whenever the mission sets Catch_player, even if
            // Power_to_catch was never set.
            if (Mission15Script.mission15scriptReference.Catch_player)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(Player_Car.transform.position - transform.position), 15 * Time.deltaTime);
                transform.position += transform.forward * Time.deltaTime * 15;
            }
        }


	}
	void BustedCheckBool()
	{
		if (Follow)
			Power_to_catch = true;
		else
			Once = false;
	}
}
