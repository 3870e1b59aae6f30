// The start: plays one session on the stand-ins, from the splash through the menu to mission 1,
// and prints the scripts' log.
using System;
using UnityEngine;

public static class Program
{
	static void Say (string line)
	{
		Console.WriteLine ("> " + line);
	}

	public static void Main ()
	{
		// Install must run before the first load, since each scene's objects are built only in the
		// sceneLoaded handler it subscribes.
		Scenes.Install ();
		Say ("launch: " + Scenes.First);
		Host.Load (Scenes.First);
		Host.Run (12.1f);
		Say ("scene " + Application.loadedLevelName + ", discount offer shown: " + GameObject.Find ("Screen7").activeSelf);
		var menu = GameObject.Find ("Menu").GetComponent<AnimScript> ();
		menu.Back_fromDiscount ();
		Host.Run (3f);
		Say ("back to the menu; play button: " + menu.play.activeSelf + ", continue button: " + menu.Continue_btn.activeSelf);
		menu.Claim ();
		Host.Run (3f);
		Say ("daily reward claimed: Coins " + PlayerPrefs.GetInt ("Coins"));
		var pay = GameObject.Find ("Pay").GetComponent<Facebook.Unity.Example.Pay> ();
		// GUILayout returns Host.Typed from every TextField and presses the Button whose label
		// equals Host.Click, so these two frames type the product and then press Call Pay.
		Host.Typed = "coins";
		Host.Frame ();
		Host.Click = "Call Pay";
		Host.Frame ();
		Say ("Facebook Pay for coins: " + pay.LastResponse);
		menu.Play_ButtonMainmenu ();
		Host.Run (0.5f);
		Say ("weapons screen open: " + menu.All_Screens [1].activeSelf);
		menu.UpgradePlayButton ();
		Host.Run (0.5f);
		Say ("mission select open: " + menu.All_Screens [9].activeSelf);
		// Mission1 is the first of the fifteen mission buttons, with levelnum 0.
		GameObject.Find ("Mission1").GetComponent<PlayMissions> ().Play_Mission ();
		Host.Frame ();
		Say ("scene " + Application.loadedLevelName);
		var main = GameObject.FindGameObjectWithTag ("MainBug").GetComponent<MainScriptForAl> ();
		var ok = main.GetComponent<TypefeelScript> ().Ok_Button;
		// Waits for the briefing's OK button to show, giving up after 1000 frames so the run
		// cannot hang.
		for (int frames = 0; !ok.activeSelf && frames < 1000; frames++)
			Host.Frame ();
		Say ("briefing: " + main.GetComponent<TypefeelScript> ().Display_text.text);
		main.MissionOk_Button ();
		Host.Run (1f);
		var player = GameObject.FindGameObjectWithTag ("Player");
		var car = GameObject.Find ("Mission1Car");
		// Parenting the player to the car seats it, as the kit does.
		player.transform.parent = car.transform;
		Say ("player seated in " + car.name);
		Host.Run (1f);
		var destination = GameObject.Find ("Destination1");
		// MoveTowards moves at most 10 units a step without overshooting: from x 3 to the
		// destination at x 200 is 197 units, reached on the twentieth step.
		for (int step = 0; step < 20; step++) {
			car.transform.position = Vector3.MoveTowards (car.transform.position, destination.transform.position, 10f);
			Host.Run (0.5f);
		}
		Say ("car at the destination");
		// Child 0 is the collider named CAR that Vehicle adds first; the message calls the
		// destination's trigger handler directly, as no physics runs here.
		destination.SendMessage ("OnTriggerEnter", car.transform.GetChild (0).GetComponent<Collider> ());
		Host.Frame ();
		Say ("scene " + Application.loadedLevelName);
		Console.WriteLine ("Won " + PlayerPrefs.GetInt ("Won") + ", Coins " + PlayerPrefs.GetInt ("Coins"));
	}
}
