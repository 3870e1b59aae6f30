/*
 * Tests the wanted-level chase in the gameplay scene: stars raised through Death, police spawned,
 * the catch, cancel, start-up weapons and the rate popup, ad timing, and the police car's AI.
 * Chase and Ads read the live scene each time they are called. Catch advances frames until time
 * scale leaves 1, the sign of a catch in these tests, and returns the police-to-player distance at
 * that moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PoliceTests : World
{
	static Police_ChaseScript Chase { get { return Bug.GetComponent<Police_ChaseScript> (); } }

	/// <summary>
	/// Ad popups are counted by their clone name among all host objects.
	/// </summary>
	static int Ads () { return Host.Objects.Count (g => g.name == "AdPopup(Clone)"); }

	static float Catch ()
	{
		// Capped at 1000 frames so that a chase that never catches ends the loop.
		for (int n = 0; Time.timeScale == 1f && n < 1000; n++)
			Host.Frame ();
		return Vector3.Distance (Chase.PoliceInstStore.transform.position, Player.transform.position);
	}

	[Fact]
	public void Three_stars_send_the_police_who_catch_the_player_on_foot_he_dies_and_the_level_ends ()
	{
		Host.Load ("Loading");
		Host.Frame ();
		// Death 1 lights the first star only, starts the cancel button's animator and spawns no
		// police yet.
		Chase.Death = 1;
		Host.Frame ();
		Assert.Equal (new [] { true, false, false, false, false }, Chase.Police_Stars_Active.Select (s => s.activeSelf));
		Assert.True (Chase.Police_CancelButton.GetComponent<Animator> ().enabled);
		Assert.Null (Chase.PoliceInstStore);
		Chase.Death = 3;
		Host.Frame ();
		Assert.Equal (3, Chase.Police_Stars_Active.Count (s => s.activeSelf));
		var police = Chase.PoliceInstStore.transform;
		// Death 3 lights three stars and spawns the police at player + (60, 0, 60), about 84.9
		// units away. They are still there at 2.9 s, so their approach starts only later.
		Assert.Equal (Player.transform.position + new Vector3 (60, 0, 60), police.position);
		Host.Run (2.9f);
		Assert.Equal (Player.transform.position + new Vector3 (60, 0, 60), police.position);
		// The catch happens within 4 units of a player on foot and switches from the main camera
		// to the caught camera.
		Assert.True (Catch () < 4f);
		Assert.False (Chase.Main_camera.activeSelf);
		Assert.True (Chase.Caughtcam.activeSelf);
		Host.Run (5.1f);
		// About 5 s after the catch, time is back at 1, the player plays death and loses control.
		// The level end follows 0.7 s later with Won 2, which is distinct from a mission's 1 or 0.
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Player.transform.GetChild (1).GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("death"));
		Assert.False (Player.GetComponent<PlayerBehaviour> ().enabled);
		Host.Run (0.7f);
		Assert.Equal ("LevelEnd", Application.loadedLevelName);
		Assert.Equal (2, PlayerPrefs.GetInt ("Won"));
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Cancel_clears_the_stars_the_police_go_5_s_later_and_catch_a_seated_player_at_6 ()
	{
		Host.Load ("Loading");
		Host.Frame ();
		Chase.Death = 5;
		Host.Frame ();
		Assert.All (Chase.Police_Stars_Active, s => Assert.True (s.activeSelf));
		var police = Chase.PoliceInstStore;
		// Cancel sets Death to 0, clears all stars, disables the police's catch script and shows
		// one ad popup.
		Chase.CanceL_PoliceChase ();
		Assert.Equal (0, Chase.Death);
		Assert.All (Chase.Police_Stars_Active, s => Assert.False (s.activeSelf));
		Assert.False (police.GetComponent<Catch_Player> ().enabled);
		Assert.Equal (1, Ads ());
		Host.Run (4.9f);
		// A destroyed object compares false in Unity, so the police are expected to disappear
		// between 4.9 and 5.1 s after cancel.
		Assert.True (police);
		Host.Run (0.2f);
		Assert.False (police);
		Player.transform.parent = GameObject.Find ("CarR").transform;
		Chase.Death = 3;
		Host.Frame ();
		// A player seated in a car is caught between 5.5 and 6 units away, farther out than the
		// under-4 catch on foot, and is unparented 5.1 s later.
		Assert.InRange (Catch (), 5.5f, 6f);
		Host.Run (5.1f);
		Assert.Null (Player.transform.parent);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Start_hands_out_bought_guns_the_rate_popup_pauses_and_volume_buttons_switch_the_music ()
	{
		PlayerPrefs.SetInt ("W1", 1);
		PlayerPrefs.SetInt ("W4", 1);
		Host.Load ("Loading");
		Host.Frame ();
		// With W1 and W4 saved, slots 1 and 7 of the eight are the active ones.
		Assert.Equal (new [] { 1, 7 }, Enumerable.Range (0, 8).Where (i => Chase.WeaponsBuyed [i].activeSelf));
		var music = Chase.Ref_Audio.GetComponent<AudioSource> ();
		// Volume_off_ is expected to leave the music playing, and VolumeOn_ to stop it and show
		// the Volume_off button.
		Chase.Volume_off_ ();
		Assert.True (music.isPlaying);
		Chase.VolumeOn_ ();
		Assert.False (music.isPlaying);
		Assert.True (Chase.Volume_off.activeSelf && !Chase.volume_on.activeSelf);
		Host.Run (29.9f);
		Assert.False (Chase.RatePopUp.activeSelf);
		Host.Run (0.2f);
		// The rate popup appears at 30 s and pauses time at 0. Back resumes, and the next popup
		// follows 40 s later.
		Assert.True (Chase.RatePopUp.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Chase.Back ();
		Assert.Equal (1f, Time.timeScale);
		Host.Run (39.9f);
		Assert.False (Chase.RatePopUp.activeSelf);
		Host.Run (0.2f);
		Assert.True (Chase.RatePopUp.activeSelf);
		// Rate resumes time, hides the popup, saves Rated and opens the store page, so the popup
		// stops.
		Chase.Rate ();
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Chase.RatePopUp.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Rated"));
		Assert.StartsWith ("https://play.google.com/", Host.OpenedUrl);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Ads_come_every_120_s_only_outside_missions_and_not_with_RemoveAdds ()
	{
		// Rated is set so that the rate popup, which pauses time, does not stall the ad timer.
		PlayerPrefs.SetInt ("Rated", 1);
		Host.Load ("Loading");
		Host.Run (120.1f);
		// A fresh world saves Mission 0, so Loading starts mission 1 and shows no ads.
		Assert.True (Bug.GetComponent<MainScriptForAl> ().Mission1);
		Assert.Equal (0, Ads ());
		City ();
		Host.Run (120.1f);
		Assert.Equal (1, Ads ());
		PlayerPrefs.SetInt ("RemoveAdds", 1);
		// With RemoveAdds at 1, another full 120 s adds no popup.
		Host.Run (120f);
		Assert.Equal (1, Ads ());
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Police_car_follows_the_officer_gets_out_shoots_runs_or_waits_and_the_car_blasts ()
	{
		Host.Load ("Loading");
		Host.Frame ();
		// PoliceAI starts inactive, and GameObject.Find skips inactive objects, so it is found in
		// the host's object list.
		var car = Host.Objects.First (g => g.name == "PoliceAI");
		var chase = car.GetComponent<polisechasescript> ();
		var officer = chase.police.GetComponent<Animator> ();
		car.transform.position = new Vector3 (0, 0, 30);
		car.SetActive (true);
		Host.Run (1f);
		// Started at z 30, the car drives toward the player and is between 10 and 25 after 1 s; by
		// 3 s the officer is getting out and the car's AI is off.
		Assert.InRange (car.transform.position.z, 10f, 25f);
		Assert.True (car.GetComponent<AIVehicle> ().enabled);
		Host.Run (2f);
		Assert.True (officer.GetCurrentAnimatorStateInfo (0).IsName ("GetOutCar"));
		Assert.False (car.GetComponent<AIVehicle> ().enabled);
		Assert.NotEqual (Quaternion.identity, chase.door.transform.localRotation);
		// Playing CloseDoorCar is expected to detach the officer and start his shooting script; he
		// is shooting 1.1 s later.
		officer.Play ("CloseDoorCar");
		Host.Frame ();
		Assert.True (officer.GetComponent<policeshootscript> ().enabled);
		Assert.Null (officer.transform.parent);
		Host.Run (1.1f);
		Assert.True (officer.GetCurrentAnimatorStateInfo (0).IsName ("shoot"));
		Assert.True (officer.GetComponent<AudioSource> ().isPlaying);
		// At 60 units the officer runs after the player; at 200 he idles, and he is destroyed
		// within 6 s.
		Player.transform.position = new Vector3 (0, 0, 60);
		Host.Run (2f);
		Assert.True (officer.GetCurrentAnimatorStateInfo (0).IsName ("run"));
		Assert.True (officer.transform.position.z > 12f);
		Player.transform.position = new Vector3 (0, 0, 200);
		Host.Run (1.1f);
		Assert.True (officer.GetCurrentAnimatorStateInfo (0).IsName ("idle"));
		Host.Run (6f);
		Assert.False (officer);
		// carblast shows the fire and detaches the wheels. Both are gone by 2.1 s, and the car is
		// destroyed between 2.1 and 5.8 s.
		car.SendMessage ("carblast");
		Assert.True (chase.fire.activeSelf);
		Assert.All (chase.wheels, w => Assert.Null (w.transform.parent));
		Host.Run (2.1f);
		Assert.False (chase.fire.activeSelf);
		Assert.All (chase.wheels, w => Assert.False (w));
		Assert.False (chase.destroyed);
		Host.Run (3.7f);
		Assert.True (chase.destroyed);
		Assert.Empty (Host.Errors);
	}
}
