/*
 * Tests the launch path: the splash counts launches, clears the rate popup flag and loads the menu
 * at 12 s, and a mission briefing types its message before OK starts the mission.
 */
using UnityEngine;
using Xunit;

public class StartTests : World
{
	[Fact]
	public void Splash_counts_launches_clears_popups_and_loads_the_menu_after_12_seconds ()
	{
		PlayerPrefs.SetInt ("RatePopup", 1);
		// Held to 11.9 s, the splash scene is still loaded, with one launch counted and RatePopup
		// cleared. MenuPage is up by 12.1 s.
		Host.Load (Scenes.First);
		Host.Run (11.9f);
		Assert.Equal (Scenes.First, Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("SceneLoadCount"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RatePopup"));
		Host.Run (0.2f);
		Assert.Equal ("MenuPage", Application.loadedLevelName);
		// A second launch counts 2, so the count is kept across loads.
		Host.Load (Scenes.First);
		Host.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("SceneLoadCount"));
	}

	[Fact]
	public void Briefing_types_the_saved_missions_message_and_OK_starts_it ()
	{
		var main = StartMission (0);
		Assert.True (main.Mission1);
		// The briefing text is expected to be the full message once OK is showing. Pressing OK
		// enables mission 1's manager, its first asset and the player camera, and hides the
		// briefing background.
		Assert.Equal (main.GetComponent<TypefeelScript> ().Message, main.GetComponent<TypefeelScript> ().Display_text.text);
		Assert.True (main.GetComponent<Mission1ManageScript> ().enabled);
		Assert.True (main.Mission1_Assets [0].activeSelf);
		Assert.True (Bug.GetComponent<Police_ChaseScript> ().Main_camera.GetComponent<PlayerCamera> ().enabled);
		Assert.False (main.GetComponent<TypefeelScript> ().Bg_PrintScreen.activeSelf);
		Assert.Empty (Host.Errors);
	}
}
