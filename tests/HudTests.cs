/*
 * Drives the HUD and pause-menu scripts through Host.Frame and checks which control objects are
 * active, the time scale and the loaded level, with no script exception left in Host.Errors. Each
 * test builds its scene through World helpers, changes the player's state, such as parenting it
 * under CarR, and then runs a frame so the scripts' Update can react before the assertions.
 */
using UnityEngine;
using Xunit;

public class HudTests : World
{
	static GameObject MissionButton { get { return Bug.GetComponent<Missions_MainScript> ().Mission_Button_Ref; } }

	static CfInput_ManageScript Roam ()
	{
		City ();
		return Bug.GetComponent<CfInput_ManageScript> ();
	}

	[Fact]
	public void Hud_shows_the_shoot_button_with_a_gun_the_controls_the_player_needs_the_mission_button_and_coins ()
	{
		StartMission (0);
		Host.Frame ();
		Assert.True (Bug.GetComponent<CfInput_ManageScript> ().ControlFreek.activeSelf);
		Assert.False (MissionButton.activeSelf);
		PlayerPrefs.SetInt ("Coins", 250);
		var hud = Roam ();
		Assert.True (hud.ControlFreek.activeSelf && !hud.Cancas_.activeSelf && !hud.Shoot_UI.activeSelf);
		Assert.True (MissionButton.activeSelf && hud.PauseButton.activeSelf);
		Assert.Equal ("250", hud.Coins_.GetComponent<UILabel> ().text);
		Player.GetComponent<PlayerBehaviour> ().equippedWeapon = Bug.GetComponent<Police_ChaseScript> ().WeaponsBuyed [0].GetComponent<WeaponBase> ();
		Player.transform.parent = GameObject.Find ("CarR").transform;
		// A frame runs here so the scripts' Update sees the new weapon and the new parent before
		// the checks.
		Host.Frame ();
		Assert.True (hud.Shoot_UI.activeSelf && hud.Cancas_.activeSelf && !hud.ControlFreek.activeSelf);
		Assert.False (MissionButton.activeSelf);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Pause_stops_time_and_hides_the_controls_Resume_brings_back_the_shown_ones_Restart_and_Home_load ()
	{
		var hud = Roam ();
		var pause = Find<UiScripts> ("PauseMenu");
		Player.transform.parent = GameObject.Find ("CarR").transform;
		Host.Frame ();
		pause.Pause_button ();
		Host.Frame ();
		Assert.Equal (0f, Time.timeScale);
		Assert.True (pause.UI_pause.activeSelf);
		Assert.False (hud.Cancas_.activeSelf || hud.ControlFreek.activeSelf || MissionButton.activeSelf);
		// Resume is checked without running a frame, so it must restore the time scale and the
		// shown controls by itself.
		pause.Resume ();
		Assert.Equal (1f, Time.timeScale);
		Assert.True (hud.Cancas_.activeSelf && !hud.ControlFreek.activeSelf && !pause.UI_pause.activeSelf);
		Player.transform.parent = null;
		Host.Frame ();
		pause.Pause_button ();
		pause.Resume ();
		Assert.True (hud.ControlFreek.activeSelf && !hud.Cancas_.activeSelf);
		pause.Pause_button ();
		pause.Restart ();
		Host.Frame ();
		Assert.Equal (1f, Time.timeScale);
		// NotSame shows that Restart replaced the HUD script on Bug with a new instance once the
		// frame's end loaded the scene.
		Assert.NotSame (hud, Bug.GetComponent<CfInput_ManageScript> ());
		PlayerPrefs.SetInt ("Day", 0);
		Find<UiScripts> ("PauseMenu").Pause_button ();
		Find<UiScripts> ("PauseMenu").Home ();
		Host.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.Empty (Host.Errors);
	}
}
