/*
 * Starts each mission through the same briefing the player sees, then moves, seats and collides
 * objects by hand until the mission manager reaches a win or a fail. Play saves the index, sets
 * Rated and RemoveAdds so that no popup or ad pauses a long run, and resets Won to -1 so that a
 * result can only come from the mission. The saved index does not always follow the mission
 * number: mission 7 uses index 12 and mission 9 uses index 8. End checks for the LevelEnd scene
 * and the Won pref, where 1 is a win and 0 a fail.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The fifteen missions, each started as the player starts it and played by the host to its win and its fails.</summary>
public class MissionTests : World
{
	// Starts the mission saved at this index, rated and without ads so that long runs are not paused.
	static void Play (int index)
	{
		PlayerPrefs.SetInt ("Rated", 1);
		PlayerPrefs.SetInt ("RemoveAdds", 1);
		PlayerPrefs.SetInt ("Won", -1);
		StartMission (index);
	}

	/// <summary>
	/// GameObject.Find sees only active objects, so a null from O means the object is inactive or
	/// was destroyed, as the arrow checks expect.
	/// </summary>
	static GameObject O (string name) { return GameObject.Find (name); }

	/// <summary>
	/// The mission managers live on the object tagged MainBug.
	/// </summary>
	static T M<T> () { return Bug.GetComponent<T> (); }

	// Seats the player in a vehicle, as the kit does.
	static void Sit (string vehicle)
	{
		// Being parented to the vehicle is what the missions read as being seated; the frame lets
		// them notice.
		Player.transform.parent = O (vehicle).transform;
		Player.transform.localPosition = Vector3.zero;
		Host.Frame ();
	}

	// Physics: the collider of 'by' enters the trigger of 'on'.
	static void Hit (string on, string by)
	{
		// Sends the trigger message directly instead of waiting for physics to report an overlap,
		// then lets the mission react for one frame.
		O (on).SendMessage ("OnTriggerEnter", O (by).GetComponent<Collider> ());
		Host.Frame ();
	}

	static void Go (string vehicle, string to)
	{
		// Moves the vehicle onto a waypoint; the frame lets the mission's distance or trigger
		// checks run.
		O (vehicle).transform.position = O (to).transform.position;
		Host.Frame ();
	}

	// Moves a vehicle forward by step each frame (mission 9 reads step * 100 as its speed).
	static void Drive (string vehicle, float step, float seconds)
	{
		var car = O (vehicle).transform;
		// The frame count is seconds / Host.Step. The loop also stops once the scene is no longer
		// Loading, so no movement happens in the end scene.
		for (int f = 0; f < seconds / Host.Step && Application.loadedLevelName == "Loading"; f++) {
			car.position = car.position + new Vector3 (0, 0, step);
			Host.Frame ();
		}
	}

	static void Playing () { Assert.Equal ("Loading", Application.loadedLevelName); }

	static void End (int won)
	{
		Assert.Equal ("LevelEnd", Application.loadedLevelName);
		Assert.Equal (won, PlayerPrefs.GetInt ("Won"));
		Assert.Empty (Host.Errors);
	}

	// The mission runs on until just before its limit and ends with this result just after.
	static void Times (float seconds, int won)
	{
		// For a limit of 25 this runs 24.5 s and expects play to go on, then 1 s more and expects
		// the end by 25.5 s.
		Host.Run (seconds - 0.5f);
		Playing ();
		Host.Run (1f);
		End (won);
	}

	[Fact]
	public void Mission1_the_car_CAR_in_the_destination_wins ()
	{
		Play (0);
		// The sit arrow shows before boarding; the destination arrow shows after.
		Assert.True (O ("SitArrow").activeSelf);
		Sit ("Mission1Car");
		Assert.True (O ("Mission1Arrow").activeSelf);
		Hit ("Destination1", "CAR");
		End (1);
	}

	[Fact]
	public void Mission2_the_way_then_out_of_the_car_the_enemy_gets_in_and_it_blasts ()
	{
		Play (1);
		Sit ("M2Car");
		Assert.True (O ("M2Arrow").activeSelf);
		// Reaching way 3 before ways 1 and 2 must not stop the mission; the ways count only in
		// order.
		Go ("M2Car", "M2Way3");
		Assert.False (M<Mission2Script> ().Stop_now);
		Go ("M2Car", "M2Way1");
		Go ("M2Car", "M2way2");
		Go ("M2Car", "M2Way3");
		Host.Frame ();
		// After the third way the car's control is off; leaving the car lets the enemy's get-in
		// script run.
		Assert.False (O ("M2Car").GetComponent<VehicleControl> ().enabled);
		Player.transform.parent = null;
		Host.Frame ();
		Assert.True (M<Mission2Script> ().Mission2Enemy.GetComponent<GetInScriptM2> ().enabled);
		Host.Run (6.2f);
		// The win is saved within 6.2 s, but the scene changes only about 3 s later, after the
		// blasted car is shown.
		Assert.Equal (1, PlayerPrefs.GetInt ("Won"));
		Assert.True (O ("M2CarAfter").activeSelf);
		Playing ();
		Host.Run (3f);
		End (1);
	}

	[Fact]
	public void Mission3_the_ambulance_at_the_hospital_wins ()
	{
		Play (2);
		// The hospital arrow is inactive until the ambulance is boarded.
		Assert.Null (O ("HospitalArrow"));
		Sit ("Ambu");
		Assert.True (O ("HospitalArrow").activeSelf);
		Hit ("Hospital", "Ambu");
		End (1);
	}

	[Fact]
	public void Mission4_following_Carlos_in_the_Mis4_trigger_wins_after_the_slow_motion ()
	{
		Play (3);
		Sit ("CarR");
		Host.Run (3.6f);
		Assert.True (O ("Carlos").GetComponent<WaypointMover> ().enabled);
		// By 3.6 s Carlos is moving and time runs at 0.01 (slow motion); by 7.6 s it is back at 1,
		// and only then is the zone hit.
		Assert.Equal (0.01f, Time.timeScale);
		Host.Run (4f);
		Assert.Equal (1f, Time.timeScale);
		Hit ("CarR", "Mis4Zone");
		End (1);
	}

	[Fact]
	public void Mission4_fails_past_85_under_5_after_the_near_check_and_on_a_collision ()
	{
		Play (3);
		Sit ("CarR");
		// Placed at z -50 the car is expected to fail the mission on the next frame.
		O ("CarR").transform.position = new Vector3 (10, 0, -50);
		Host.Frame ();
		End (0);
		Play (3);
		Sit ("CarR");
		O ("CarR").transform.position = new Vector3 (10, 0, 37);
		Host.Frame ();
		// At z 37, hitting the zone passes the near check. The mission then stays playing through
		// 12 s and fails by 13 s.
		Hit ("CarR", "Mis4Zone");
		Playing ();
		Host.Run (12f);
		Playing ();
		Host.Run (1f);
		End (0);
		Play (3);
		// Touching Carlos ends the mission at once; no seat is needed for that fail.
		O ("CarR").SendMessage ("OnCollisionEnter", new Collision (O ("Carlos")));
		Host.Frame ();
		End (0);
	}

	[Fact]
	public void Mission5_a_car_and_a_bike_parked_win ()
	{
		Play (4);
		Hit ("ParkSpot1", "CarRBody");
		// A park-spot hit made before the player sits in the car does not count.
		Assert.Equal (0, M<Mission5ManageScript> ().ParkedCount);
		Sit ("CarR");
		Hit ("ParkSpot1", "CarRBody");
		// Parking the car removes its mark, and the bike on spot 2 makes the second and last of
		// the two parks.
		Assert.Null (O ("ParkMark1"));
		Sit ("BikeR");
		Hit ("ParkSpot2", "BikeRBody");
		End (1);
	}

	[Fact]
	public void Mission6_the_gun_taken_hides_its_arrow_and_8_deaths_win ()
	{
		Play (5);
		Assert.True (O ("M6GunArrow").activeSelf);
		// Parenting the gun to the player counts as taking it and removes the arrow.
		O ("M6Gun").transform.parent = Player.transform;
		Host.Frame ();
		Assert.Null (O ("M6GunArrow"));
		// Seven deaths keep the mission going; the eighth wins.
		M<Mission6ManageScript> ().DeadCount = 7;
		Host.Frame ();
		Playing ();
		M<Mission6ManageScript> ().DeadCount = 8;
		Host.Frame ();
		End (1);
	}

	[Fact]
	public void Mission7_the_four_enemies_released_in_turn_and_killed_win ()
	{
		Play (12);
		Player.transform.position = new Vector3 (0, 0, 27);
		// The enemies are expected to be released one at a time in the order 3, 1, 4, 2. Each wait
		// is capped at 800 frames so that a stuck state fails the assert instead of hanging.
		foreach (int n in new [] { 3, 1, 4, 2 }) {
			var enemy = O ("Cuban" + n).GetComponent<Mission7Enemyscript> ();
			for (int f = 0; f < 800 && !enemy.enabled; f++)
				Host.Frame ();
			Assert.True (enemy.enabled);
			for (int f = 0; f < 800 && !enemy.I_Dead; f++) {
				// The fight animation is replayed each frame so that the player keeps attacking
				// until the enemy is dead.
				Player.transform.GetChild (1).GetComponent<Animator> ().Play ("fight");
				Host.Frame ();
			}
			Assert.True (enemy.I_Dead);
		}
		Host.Frame ();
		End (1);
	}

	[Fact]
	public void Mission7_fails_past_60_kicks_or_20_away_from_Morty ()
	{
		Play (12);
		// With no action, the mission is still playing at 44 s and has failed by 45.5 s.
		Host.Run (44f);
		Playing ();
		Host.Run (1.5f);
		End (0);
		Play (12);
		Host.Frame ();
		// The move from z 27 to z 51 puts the player 24 units away, past the 20-unit limit, which
		// fails the mission.
		Player.transform.position = new Vector3 (0, 0, 27);
		Host.Frame ();
		Player.transform.position = new Vector3 (0, 0, 51);
		Host.Frame ();
		End (0);
	}

	[Fact]
	public void Mission8_the_gun_taken_hides_its_arrow ()
	{
		Play (13);
		Assert.True (O ("M8GunArrow").activeSelf);
		O ("M8Gun").transform.parent = Player.transform;
		Host.Frame ();
		Assert.Null (O ("M8GunArrow"));
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Mission9_past_60_then_above_35_for_30_seconds_wins ()
	{
		Play (8);
		Sit ("Ambu");
		// A step of 0.7 reads as speed 70, above 60, which arms the mission. After 29.5 s, 1 s at
		// 0.4, speed 40, stays above 35 and crosses the 30 s mark to a win.
		Drive ("Ambu", 0.7f, 29.5f);
		Playing ();
		Drive ("Ambu", 0.4f, 1f);
		End (1);
	}

	[Fact]
	public void Mission9_fails_under_35_after_arming_or_at_12_seconds ()
	{
		Play (8);
		Sit ("Ambu");
		// Armed at 70, one short stretch at 0.3 (speed 30, under 35) fails at once.
		Drive ("Ambu", 0.7f, 1f);
		Drive ("Ambu", 0.3f, 0.1f);
		End (0);
		Play (8);
		Sit ("Ambu");
		// At 0.5, speed 50, the mission never arms because 50 is not past 60, so it fails at its
		// 12 s limit.
		Drive ("Ambu", 0.5f, 11.5f);
		Playing ();
		Host.Run (1f);
		End (0);
	}

	[Fact]
	public void Mission10_the_seven_ways_followed_and_the_end_win ()
	{
		Play (9);
		Sit ("CarW");
		for (int i = 1; i <= 7; i++) {
			Go ("CarW", "M10W" + i);
			// Target_change counts the ways reached, so after way i it equals i; the end trigger
			// wins only after all 7.
			Assert.Equal (i, M<Mission10Managescript> ().Target_change);
		}
		Hit ("M10End", "WhiteCarBody");
		End (1);
	}

	[Fact]
	public void Mission10_an_obstacle_fails_and_leaves_the_blast ()
	{
		Play (9);
		Sit ("CarW");
		Vector3 at = O ("CarW").transform.position;
		O ("Obstacle1").SendMessage ("OnTriggerEnter", O ("WhiteCarBody").GetComponent<Collider> ());
		// The obstacle is expected to spawn the blast at the car's last position and to destroy
		// the car together with the seated player, which is why Player is null.
		Assert.Equal (at, O ("WhiteCarBlast(Clone)").transform.position);
		Assert.Null (O ("CarW"));
		Assert.Null (Player);
		Host.Frame ();
		End (0);
	}

	[Fact]
	public void Mission11_the_count_starts_the_opponent_and_Won_wins ()
	{
		Play (10);
		Sit ("CarR");
		var count = M<Mission11Script> ().Text_RaceCount.GetComponent<Text> ();
		var opponent = O ("RaceOpponent").GetComponent<WaypointMover> ();
		// After the first 0.1 s, each second shows the next count while the opponent and the
		// player's car stay disabled; Go enables both.
		Host.Run (0.1f);
		foreach (string c in new [] { "3", "2", "1" }) {
			Host.Run (1f);
			Assert.Equal (c, count.text);
			Assert.False (opponent.enabled);
			Assert.False (O ("CarR").GetComponent<VehicleControl> ().enabled);
		}
		Host.Run (1f);
		Assert.Equal ("Go", count.text);
		Assert.True (opponent.enabled);
		Assert.True (O ("CarR").GetComponent<VehicleControl> ().enabled);
		Hit ("CarR", "Won");
		End (1);
	}

	[Fact]
	public void Mission12_fourteen_checkpoints_then_Won_wins ()
	{
		Play (11);
		Sit ("BikeR");
		for (int i = 1; i <= 14; i++) {
			// Checkpoint i + 1 appears only after checkpoint i is hit.
			Assert.Null (O ("CheckPoint" + (i + 1)));
			Hit ("CheckPoint" + i, "BikeRBody");
			if (i == 13) {
				// Touching Won after 13 checkpoints must not win; all 14 are needed.
				Hit ("BikeR", "Won");
				Playing ();
			}
		}
		Hit ("BikeR", "Won");
		End (1);
	}

	[Fact]
	public void Mission13_eight_kills_by_vehicle_win ()
	{
		Play (6);
		Sit ("CarR");
		// Setting the kill count straight to 8 is enough for the manager to end the mission on the
		// next frame.
		M<Mission13Script> ().DiedBy_Vehicle_Count = 8;
		Host.Frame ();
		End (1);
	}

	[Fact]
	public void Mission14_more_than_ten_hits_win ()
	{
		Play (7);
		Sit ("PoliceCar");
		for (int i = 1; i <= 10; i++) {
			// Two trigger hits per round raise Damage_num by one. The 3 s pause lets the next pair
			// count, so ten rounds reach 10, and one more hit, the 11th count, wins.
			Hit ("EnemyCar", "PoliceCarBody");
			Hit ("EnemyCar", "PoliceCarBody");
			Assert.Equal (i, M<Mission14ManageScript> ().Damage_num);
			Host.Run (3f);
		}
		Playing ();
		Hit ("EnemyCar", "PoliceCarBody");
		End (1);
	}

	[Fact]
	public void Mission15_two_minutes_seated_win ()
	{
		Play (14);
		// The first 10 s are spent on foot. The 121 s run after sitting shows that the time counts
		// only while seated, with the win arriving by 121.5 s.
		Host.Run (10f);
		Sit ("CarR");
		Times (121f, 1);
	}

	[Fact]
	public void Missions_fail_at_their_time_limits ()
	{
		// Mission 1 fails at 25 s on foot but at 40 s once seated, so sitting changes its limit.
		Play (0);
		Times (25f, 0);
		Play (0);
		Sit ("Mission1Car");
		Times (40f, 0);
		foreach (int index in new [] { 1, 2 }) {
			Play (index);
			Times (55f, 0);
		}
		foreach (int index in new [] { 4, 5, 9 }) {
			Play (index);
			Times (120f, 0);
		}
		// Mission 12 is index 11 and fails at 60 s; mission 13, index 6, fails at 62 s.
		Play (11);
		Sit ("BikeR");
		Times (60f, 0);
		Play (6);
		Sit ("CarR");
		Times (62f, 0);
	}

	[Fact]
	public void Races_and_chases_fail_on_their_Loss_and_catch_triggers ()
	{
		Play (10);
		Sit ("CarR");
		// Loss triggers end races, and catch triggers end chases, with a fail.
		Hit ("CarR", "Loss");
		End (0);
		Play (11);
		Sit ("BikeR");
		Hit ("BikeR", "Loss");
		End (0);
		Play (7);
		Hit ("EnemyCar", "LossTrigger");
		End (0);
		Play (14);
		Sit ("CarR");
		Hit ("M15Catch", "CarRBody");
		End (0);
	}
}
