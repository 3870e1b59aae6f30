using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from a new launch: an empty world, no prefs, time at 0.</summary>
public abstract class World
{
	protected World ()
	{
		Host.Reset ();
		Scenes.Install ();
	}

	protected static GameObject Bug { get { return GameObject.FindGameObjectWithTag ("MainBug"); } }

	protected static GameObject Player { get { return GameObject.FindGameObjectWithTag ("Player"); } }

	protected static T Find<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	/// <summary>Plays a mission as the player starts it: saved index, gameplay scene, briefing typed, OK pressed.</summary>
	protected static MainScriptForAl StartMission (int index)
	{
		PlayerPrefs.SetInt ("Mission", index);
		Host.Load ("Loading");
		var main = Bug.GetComponent<MainScriptForAl> ();
		var ok = main.GetComponent<TypefeelScript> ().Ok_Button;
		for (int frames = 0; !ok.activeSelf && frames < 1000; frames++)
			Host.Frame ();
		Assert.True (ok.activeSelf, "the briefing shows OK once typed");
		main.MissionOk_Button ();
		Host.Frame ();
		return main;
	}

	/// <summary>Goes to the city with no mission as the player does: the menu's mission select, its City button.</summary>
	protected static void City ()
	{
		Host.Load ("MenuPage");
		Host.Frame ();
		Find<AnimScript> ("Menu").UpgradePlayButton ();
		Find<PlayMissions> ("City").Play_Mission ();
		Host.Frame ();
		Host.Frame ();
	}
}
