// The host's part: no scene files exist, so this builds, in code, the scenes that the scripts load
// by name, each with the objects, names, tags and components that its scripts read.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Only the event subscription lasts between loads: each load builds its scene's objects anew, and
/// scripts reach them through the fields set here or by name and tag.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The splash scene's name; Program loads it first, and Loaded gives it only the AutoLoad
	/// object.
	/// </summary>
	public const string First = "Splash";

	/// <summary>Builds each scene when the engine loads it; call once.</summary>
	public static void Install ()
	{
		// Removing first keeps a single subscription if Install runs twice; removing a handler
		// that is not subscribed does nothing.
		SceneManager.sceneLoaded -= Loaded;
		SceneManager.sceneLoaded += Loaded;
	}

	static void Loaded (Scene scene, LoadSceneMode mode)
	{
		// Names are matched exactly: the three menu names all build the same menu, Loading builds
		// the gameplay city, and any other name builds nothing.
		if (scene.name == First)
			new GameObject ("AutoLoad").AddComponent<AutoLoadMenuScene> ();
		else if (scene.name == "MenuPage" || scene.name == "MainMenu" || scene.name == "MainMenuscene")
			Menu ();
		else if (scene.name == "Loading")
			Gameplay ();
	}

	/// <summary>
	/// Makes a named object, placed at its parent's origin when a parent is given; active defaults
	/// to true here, while Many and Label default to false.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var g = new GameObject (name);
		if (parent != null) {
			g.transform.parent = parent.transform;
			g.transform.localPosition = Vector3.zero;
		}
		g.SetActive (active);
		if (tag != null)
			g.tag = tag;
		return g;
	}

	/// <summary>
	/// Puts the object on the ground plane, y 0, at world x and z, and returns it so calls chain,
	/// as in Obj (...).At (10, 40).With&lt;T&gt; ().
	/// </summary>
	static GameObject At (this GameObject g, float x, float z)
	{
		g.transform.position = new Vector3 (x, 0, z);
		return g;
	}

	/// <summary>
	/// Returns the object, not the new component, so several components can be added in one chain;
	/// callers needing the component use AddComponent instead.
	/// </summary>
	static GameObject With<T> (this GameObject g) where T : Component, new()
	{
		g.AddComponent<T> ();
		return g;
	}

	/// <summary>
	/// The Animator is added switched off; the stub Animator still records a state given to Play
	/// whatever its enabled flag.
	/// </summary>
	static GameObject Animated (string name, GameObject parent, bool active = true)
	{
		var g = Obj (name, parent, active);
		g.AddComponent<Animator> ().enabled = false;
		return g;
	}

	/// <summary>
	/// Names count from 1: Many ("Claim", 8, ...) makes Claim1 to Claim8, all inactive unless
	/// active is true.
	/// </summary>
	static GameObject[] Many (string name, int count, GameObject parent, bool active = false)
	{
		var list = new GameObject [count];
		for (int i = 0; i < count; i++)
			list [i] = Obj (name + (i + 1), parent, active);
		return list;
	}

	/// <summary>
	/// Returns the Text component, not its object; callers needing the object take .gameObject, as
	/// for Timer and M13Time.
	/// </summary>
	static Text Label (string name, GameObject parent = null, bool active = false)
	{
		return Obj (name, parent, active).AddComponent<Text> ();
	}

	// A vehicle: the root carries the controls and the rigid body, a child its collider.
	static GameObject Vehicle (string name, float x, float z, bool bike = false, string tag = null, string collider = null)
	{
		// The root is tagged only if a tag is given, stands at (x, 0, z) and carries a Rigidbody
		// and a Collider; the control component follows.
		var v = Obj (name, null, true, tag).At (x, z).With<Rigidbody> ().With<Collider> ();
		if (bike)
			v.AddComponent<BikeControl> ();
		else
			v.AddComponent<VehicleControl> ();
		// The body collider is the first child, so GetChild (0) finds it while nothing is parented
		// to the vehicle earlier; it is named collider, or name plus Body, such as CarRBody.
		Obj (collider ?? name + "Body", v).With<Collider> ();
		return v;
	}

	static void Menu ()
	{
		// Daily_Reward sits on its own object; its screen and claim buttons come from the Menu's
		// screen list below.
		var daily = Obj ("DailyReward").AddComponent<Daily_Reward> ();
		var menu = Obj ("Menu");
		var anim = menu.AddComponent<AnimScript> ();
		menu.AddComponent<unityadsdisplay1> ();
		// Ten screens, of which only Screen0 starts active; below, 0 is home, 1 weapons, 2 the
		// daily reward, 4 holds the second coin label, 5 settings and 9 mission select.
		anim.All_Screens = new GameObject [10];
		for (int i = 0; i < 10; i++)
			anim.All_Screens [i] = Obj ("Screen" + i, menu, i == 0);
		GameObject home = anim.All_Screens [0], weapons = anim.All_Screens [1];
		daily.DailyReward_ui = anim.All_Screens [2];
		// Eight claim buttons, Claim1 to Claim8, start hidden under the daily reward screen.
		daily.claim_Button = Many ("Claim", 8, anim.All_Screens [2]);
		// The six home buttons start hidden, each with a switched-off Animator.
		anim.Tittle = Animated ("Title", home, false);
		anim.Settings = Animated ("SettingsButton", home, false);
		anim.Moregames = Animated ("MoreGamesButton", home, false);
		anim.play = Animated ("PlayButton", home, false);
		anim.Store = Animated ("StoreButton", home, false);
		anim.Continue_btn = Animated ("ContinueButton", home, false);
		// Five of those buttons, the title excluded, each get a click sound.
		anim.SoundFx_ref = new [] { anim.Settings, anim.Moregames, anim.play, anim.Store, anim.Continue_btn };
		foreach (var button in anim.SoundFx_ref)
			button.AddComponent<UIPlaySound> ();
		// PlayButtonGambling and ScriptForPlayConti both sit on the Continue button and are given
		// the same Continue and Play buttons.
		var gambling = anim.Continue_btn.AddComponent<PlayButtonGambling> ();
		gambling.Btn_Continue = anim.Continue_btn;
		gambling.Btn_Play = anim.play;
		var conti = anim.Continue_btn.AddComponent<ScriptForPlayConti> ();
		conti.ContinueBtn = anim.Continue_btn;
		conti.Playbtn = anim.play;
		anim.ParticleSystem_ = Obj ("Particles", home, false);
		// ShowcaseCam sits at the root, hidden; the seven guns and the rotating showcase are its
		// children, while the guns' details and names go under the weapons screen.
		anim.CamUpgrade = Obj ("ShowcaseCam", null, false);
		Obj ("Showcase", anim.CamUpgrade).AddComponent<RotateWithTouch> ();
		anim.Upgrade_Left = Obj ("Left", weapons);
		anim.Upgrade_Right = Obj ("Right", weapons);
		anim.Guns = Many ("Gun", 7, anim.CamUpgrade);
		anim.WeaponDetails = Many ("Details", 7, weapons);
		anim.GunNames = Many ("GunName", 7, weapons);
		// The seven Buy objects are made active, unlike the other lists, and map in order to
		// weapon1 to weapon7.
		var locks = Many ("Buy", 7, weapons, true);
		anim.weapon1 = locks [0];
		anim.weapon2 = locks [1];
		anim.weapon3 = locks [2];
		anim.weapon4 = locks [3];
		anim.weapon5 = locks [4];
		anim.weapon6 = locks [5];
		anim.weapon7 = locks [6];
		anim.watchvideo_btn = Obj ("WatchVideo", weapons);
		Obj ("Progress", anim.watchvideo_btn).AddComponent<UISprite> ();
		// Three coin labels: on the weapons screen, on screen 4 and on home.
		anim.Coins_ui1 = Obj ("Coins1", weapons).With<UILabel> ();
		anim.Coins_ui2 = Obj ("Coins2", anim.All_Screens [4]).With<UILabel> ();
		anim.Coins_ui3 = Obj ("Coins3", home).With<UILabel> ();
		GameObject settings = anim.All_Screens [5];
		// Music and sound both start with their Off object shown and their On object hidden.
		anim.MusicOn = Obj ("MusicOn", settings, false);
		anim.MusicOff = Obj ("MusicOff", settings);
		anim.SoundOn = Obj ("SoundOn", settings, false);
		anim.SoundOff = Obj ("SoundOff", settings);
		anim.Ref_Audio = Obj ("MenuMusic").With<AudioSource> ();
		// Mission1 to Mission15 get levelnum 0 to 14, one less than the number in their name.
		for (int i = 0; i < 15; i++)
			Obj ("Mission" + (i + 1), anim.All_Screens [9]).AddComponent<PlayMissions> ().levelnum = i;
		// The city with no mission: Missions_MainScript starts none for an index past the fifteen.
		Obj ("City", anim.All_Screens [9]).AddComponent<PlayMissions> ().levelnum = 15;
		var gift = Obj ("Gift");
		var boxes = Obj ("GiftBoxes", gift, false);
		// The box container starts hidden, and its eight boxes are hidden too.
		boxes.AddComponent<Script_onenable> ().giftbox = Many ("Box", 8, boxes);
		var script_ = gift.AddComponent<Script_> ();
		// Script_ is given its own object as gob and the menu title as tittle.
		script_.gob = gift;
		script_.tittle = anim.Tittle;
		Obj ("MenuAds").With<StartMENuAds> ().With<newscripted> ();
		// Six root tiles, PromoTile0 to PromoTile5, each with an Image and adno equal to its
		// index.
		for (int i = 0; i < 6; i++)
			Obj ("PromoTile" + i).With<Image> ().AddComponent<SpriteButtonLeftPos4> ().adno = i;
		// A seventh tile, under home and with no number in its name; its textureurl is relative,
		// which the stub WWW resolves against the program's folder.
		var promo = Obj ("PromoTile", home).AddComponent<SpriteButtonLeftPos3> ();
		promo.textureurl = "Feeds/blank.png";
		promo.gameurl = "https://example.org/promo/more";
		// One object carries both MyAppStart and GetPluginVersionScript.
		Obj ("SDK").With<MyAppStart> ().With<GetPluginVersionScript> ();
		// googlesignin keeps its object across scene loads, so it has one of its own.
		Obj ("GoogleSignIn").With<googlesignin> ();
		Obj ("Pay").With<Facebook.Unity.Example.Pay> ();
		// This label starts active, unlike Label's default, and sits at the root.
		Label ("PluginVersionText", null, true);
	}

	/// <summary>
	/// Builds the city for the Loading scene: the player, one MainBug object holding every mission
	/// script, and each mission's objects on the ground plane.
	/// </summary>
	static void Gameplay ()
	{
		// Tagged MainCamera; its PlayerCamera starts switched off.
		var cam = Obj ("MainCamera", null, true, "MainCamera");
		cam.AddComponent<PlayerCamera> ().enabled = false;
		// Tagged Player, which Program uses to find it; it carries the kit's player components and
		// a collider.
		var player = Obj ("Player", null, true, "Player").With<PlayerBehaviour> ().With<Controller> ().With<HUDBehaviour> ()
			.With<TransformPathMaker> ().With<DriveVehicle> ().With<UnityEngine.AI.NavMeshObstacle> ().With<Collider> ();
		Obj ("Body", player);
		Obj ("Model", player).With<Animator> ();
		// CaughtCam hangs under the player, hidden, and is handed to the chase below.
		var caughtCam = Obj ("CaughtCam", player, false).With<CaughtCamScriptLook> ();

		// Tagged MainBug, which Program uses to find the mission scripts; every manager below
		// shares this one object.
		var bug = Obj ("MainBug", null, true, "MainBug").With<AudioSource> ();
		var m2 = bug.AddComponent<Mission2Script> ();
		var missions = bug.AddComponent<Missions_MainScript> ();
		var main = bug.AddComponent<MainScriptForAl> ();
		var type = bug.AddComponent<TypefeelScript> ();
		var hud = bug.AddComponent<CfInput_ManageScript> ();
		var chase = bug.AddComponent<Police_ChaseScript> ();
		var m1 = bug.AddComponent<Mission1ManageScript> ();
		var m3 = bug.AddComponent<Mission3ManageScript> ();
		var m4 = bug.AddComponent<Mission4Script> ();
		var m5 = bug.AddComponent<Mission5ManageScript> ();
		var m6 = bug.AddComponent<Mission6ManageScript> ();
		var m7 = bug.AddComponent<Mission7Script> ();
		var m8 = bug.AddComponent<Mission8Script> ();
		var m9 = bug.AddComponent<Mission9ManageScript> ();
		var m10 = bug.AddComponent<Mission10Managescript> ();
		var m11 = bug.AddComponent<Mission11Script> ();
		var m12 = bug.AddComponent<Mission12ManageScript> ();
		var m13 = bug.AddComponent<Mission13Script> ();
		var m14 = bug.AddComponent<Mission14ManageScript> ();
		var m15 = bug.AddComponent<Mission15Script> ();
		// Seventeen of these scripts start switched off; Missions_MainScript, CfInput_ManageScript
		// and Police_ChaseScript are left on.
		foreach (MonoBehaviour b in new MonoBehaviour [] { m2, main, type, m1, m3, m4, m5, m6, m7, m8, m9, m10, m11, m12, m13, m14, m15 })
			b.enabled = false;

		// The briefing, the HUD and the pause menu.
		type.Bg_PrintScreen = Obj ("Briefing", null, false);
		// OK starts hidden inside the hidden briefing; Program waits for its own active flag to
		// turn on.
		type.Ok_Button = Obj ("OK", type.Bg_PrintScreen, false);
		// The text label is active while its parent is hidden; Program reads its text once the OK
		// button shows.
		type.Display_text = Label ("BriefingText", type.Bg_PrintScreen, true);
		missions.Mission_Button_Ref = Obj ("MissionButton");
		// One AdPopup prefab is shared by the mission and chase scripts.
		missions.Ads_prefab = chase.Ads_prefab = Host.Prefab (Obj ("AdPopup"));
		hud.Shoot_UI = Obj ("ShootButton", null, false);
		hud.ControlFreek = Obj ("OnFootControls", null, false);
		hud.Cancas_ = Obj ("VehicleControls", null, false);
		hud.PauseButton = Obj ("PauseButton");
		hud.Coins_ = Obj ("Coins").With<UILabel> ();
		var pause = Obj ("PauseMenu").AddComponent<UiScripts> ();
		// The pause menu gets the same two control objects as the HUD script.
		pause.Drive_ui = hud.Cancas_;
		pause.ControlFreek = hud.ControlFreek;
		pause.UI_pause = Obj ("PausePanel", null, false);
		m2.TimerCounttext = Label ("Timer").gameObject;

		// The police chase.
		chase.Police_Stars_Active = Many ("Star", 5, null);
		// The catcher carries the policeai tag, the same tag as the PoliceAI vehicle built at the
		// end.
		var catcher = Obj ("PoliceCatch", null, true, "policeai");
		catcher.AddComponent<Catch_Player> ();
		chase.Police_Catch_Prefab = Host.Prefab (catcher);
		chase.Main_camera = cam;
		chase.Caughtcam = caughtCam;
		chase.Ref_Audio = Obj ("GameMusic").With<AudioSource> ();
		chase.RatePopUp = Obj ("RatePopup", null, false);
		chase.Gunarrow = Obj ("GunArrow", null, false);
		chase.guntext = Obj ("GunText", null, false);
		chase.fightarrow = Obj ("FightArrow", null, false);
		chase.fighttext = Obj ("FightText", null, false);
		chase.missionaaroow = Obj ("MissionArrow", null, false);
		chase.missiontext = Obj ("MissionText", null, false);
		chase.Police = Obj ("PoliceTip", null, false);
		chase.policeArrow = Obj ("PoliceArrow", null, false);
		chase.Police_CancelButton = Animated ("CancelPolice", null);
		// Eight weapons, each a hidden child of the player with a WeaponBase.
		chase.WeaponsBuyed = Many ("Weapon", 8, player);
		foreach (var w in chase.WeaponsBuyed)
			w.AddComponent<WeaponBase> ();
		chase.volume_on = Obj ("VolumeOn");
		chase.Volume_off = Obj ("VolumeOff", null, false);

		// The city's vehicles.
		var carR = Vehicle ("CarR", 10, 0, false, "M15");
		var carW = Vehicle ("CarW", -10, 0, false, null, "WhiteCarBody");
		// The white car's collider child is named WhiteCarBody and tagged M10Col.
		carW.transform.GetChild (0).tag = "M10Col";
		// The ambulance is shared by missions 3 and 9.
		var ambu = Vehicle ("Ambu", 0, 10);
		var bike = Vehicle ("BikeR", 0, -10, true, "M12");
		var policeCar = Vehicle ("PoliceCar", 20, 0, false, "M14");

		// Mission 1: Mike is driven to the destination.
		m2.Player_ = player;
		m1.MainCamera = cam;
		m1.Mission1cam = Animated ("Mission1Cam", null, false);
		// The body is named CAR; Program sends the destination trigger with this collider.
		m1.Mission1Car = Vehicle ("Mission1Car", 3, 0, false, null, "CAR");
		m1.Mission1Car_Door = Animated ("Door", m1.Mission1Car).With<DoorMange> ();
		// Mike stands at x 5, two units from the car at x 3.
		m1.Mission1Player = Obj ("Mike", null, true).At (5, 0).With<Animator> ();
		m1.PlayerToSitShow_Arrow = Obj ("SitArrow", null, false);
		m1.Way_DirectionArrow = Obj ("Mission1Arrow", m1.Mission1Car, false);
		var target = m1.Way_DirectionArrow.AddComponent<Showtarget> ();
		target.TimeDisplay = Label ("Mission1Time");
		// The destination starts hidden, 197 units from the car along x, with
		// Mission1CheckComplete on it.
		target.target = Obj ("Destination1", null, false).At (200, 0).With<Mission1CheckComplete> ();
		main.Mission1_Assets = new [] { target.target, m1.Way_DirectionArrow };

		// Mission 2: the car goes along its way, the enemy gets in and it blows up.
		m2.Mission2_MainCar = Vehicle ("M2Car", -3, 0);
		m2.Arrow_ = Obj ("M2GetInArrow", null, false).At (-3, 0);
		m2.Direction_Arrow = Obj ("M2Arrow", m2.Mission2_MainCar, false);
		var way = m2.Direction_Arrow.AddComponent<DirectionMission2Script> ();
		// Three waypoints: (-3, 100), then (100, 100), then (100, 200); the enemy waits at (-3,
		// 190).
		way.Target1 = Obj ("M2Way1").At (-3, 100).transform;
		way.Target2 = Obj ("M2way2").At (100, 100).transform;
		way.Target3 = Obj ("M2Way3").At (100, 200).transform;
		m2.Mission2_DestinationupdownArrow = Obj ("M2DestinationArrow", null, false);
		m2.Mission2_ParkingArea = Obj ("M2Parking", null, false);
		m2.Car_BeforeDestroy = Obj ("M2CarBefore", null, false);
		m2.Car_AfterDestroy = Obj ("M2CarAfter", null, false);
		m2.Mission2Cam = Obj ("Mission2Cam", null, false);
		m2.EnemyGetIn_SeeCam = Obj ("EnemyCam", null, false);
		m2.Mission2Enemy = Obj ("M2Enemy").At (-3, 190).With<Animator> ();
		// The enemy's GetInScriptM2 starts switched off.
		m2.Mission2Enemy.AddComponent<GetInScriptM2> ().enabled = false;
		m2.Blast_Body = Obj ("M2Blast", null, false);
		// The seat is a child of the mission 2 car.
		m2.Sitting_pos = Obj ("M2Seat", m2.Mission2_MainCar);
		main.Mission2_Assets = new [] { m2.Arrow_, m2.Mission2_DestinationupdownArrow, m2.Mission2_ParkingArea };

		// Mission 3: the ambulance to the hospital.
		var getIn = Obj ("AmbuCheck", null, false).AddComponent<CheckGetInOrNo> ();
		getIn.Player_Main = player;
		getIn.Vehicle_ = ambu;
		getIn.Arrow_To_Getin = Obj ("AmbuArrow", null, false);
		// One arrow, a hidden child of the ambulance, is shared by CheckGetInOrNo and the mission
		// 3 script.
		getIn.Direction_ToShow_Hosp = m3.Arrow_To_Hospital = Obj ("HospitalArrow", ambu, false);
		// Five waypoints run from (0, 100) to (300, 200); the hospital lies 50 units past the
		// last, at (300, 250).
		m3.waytoHosp1 = Obj ("M3H1").At (0, 100);
		m3.WaytoHosp2 = Obj ("M3H2").At (100, 100);
		m3.WaytoHosp3 = Obj ("M3H3").At (200, 100);
		m3.WaytoHosp4 = Obj ("M3H4").At (200, 200);
		m3.WaytoHosp5 = Obj ("M3H5").At (300, 200);
		var hospital = Obj ("Hospital", null, false).At (300, 250).With<Mission3CheckComplete> ();
		main.Mission3_Assets = new [] { getIn.gameObject, hospital };

		// Mission 4: follow Carlos.
		m4.Mission4PlayerCarref = carR.With<Mission4TrigCheck> ().With<Mission4CollisionDetect> ();
		// Carlos is tagged Mis4, as is Mis4Zone below, and his WaypointMover starts off.
		m4.Mission4Waypoints = Obj ("Carlos", null, false, "Mis4").At (10, 40).With<WaypointMover> ();
		m4.Mission4Waypoints.GetComponent<WaypointMover> ().enabled = false;
		m4.EnemyArrow = Obj ("CarlosArrow", m4.Mission4Waypoints, false);
		Obj ("Marker", m4.EnemyArrow).AddComponent<IndicateOwn> ();
		m4.Mission4GetInArrow = Obj ("M4GetInArrow", null, false);
		// The direction arrow rides on CarR, with Carlos as its target.
		var follow = Obj ("M4Direction", carR, false).AddComponent<Mission4FollowDirection> ();
		follow.target = m4.Mission4Waypoints;
		main.Mission4_Assets = new [] { m4.Mission4Waypoints, follow.gameObject, Obj ("Mis4Zone", null, false, "Mis4").At (10, 300).With<Collider> () };

		// Mission 5: park two vehicles.
		var park1 = Obj ("ParkSpot1", null, false).At (50, 50).AddComponent<Mission5ParkCheckScript> ();
		var park2 = Obj ("ParkSpot2", null, false).At (55, 50).AddComponent<Mission5ParkCheckScript> ();
		park1.ParkingPlace = Obj ("ParkMark1", null, true).With<Renderer> ().With<TilingOffsetManageParkScript> ();
		park2.ParkingPlace = Obj ("ParkMark2", null, true).With<Renderer> ().With<TilingOffsetManageParkScript> ();
		main.Mission5_Assets = new [] { park1.gameObject, park2.gameObject };

		// Mission 6: eight kills; Mission 8: the gun arrow.
		m6.Mission6_Gun = Obj ("M6Gun").At (0, 5).With<SimpleRotatorCS> ();
		m6.GunTakeShowArrow = Obj ("M6GunArrow", null, false);
		main.Mission6_Assets = new [] { m6.GunTakeShowArrow };
		m8.GunToBlast = Obj ("M8Gun").At (0, 6);
		m8.Gun_Arrow = Obj ("M8GunArrow", null, false);
		main.Mission8_Assets = new [] { m8.Gun_Arrow };

		// Mission 7: save Morty from four enemies.
		m7.Innocent = Obj ("Morty", null, false).At (0, 30).With<Animator> ();
		// Four Cubans, hidden, all at (2, 0, 31), about 2.2 units from Morty at (0, 30); each has
		// KickTime 3 and Mission7Enemyscript switched off.
		var enemies = Many ("Cuban", 4, null);
		foreach (var e in enemies) {
			e.transform.position = new Vector3 (2, 0, 31);
			e.AddComponent<Animator> ();
			e.AddComponent<Mission7KickContiScript> ().KickTime = 3f;
			e.AddComponent<Mission7Enemyscript> ().enabled = false;
		}
		m7.Enemy1 = enemies [0];
		m7.Enemy2 = enemies [1];
		m7.Enemy3 = enemies [2];
		m7.Enemy4 = enemies [3];
		main.Mission7_Assets = new [] { m7.Innocent, enemies [0], enemies [1], enemies [2], enemies [3] };

		// Mission 9: keep the speed; Mission 13: kills by vehicle.
		m9.Car_Pos = ambu;
		main.Mission9_Assets = new GameObject [0];
		m13.TimeDisplay = Label ("M13Time").gameObject;

		// Mission 10: reach the end without hitting an obstacle.
		var ways10 = new GameObject [7];
		// M10W1 to M10W7 lie along x -10 at z 50 to 350 (50 times i + 1); the obstacle at z 120
		// falls between W2 and W3, and the end at 360 is 10 past W7.
		for (int i = 0; i < 7; i++)
			ways10 [i] = Obj ("M10W" + (i + 1)).At (-10, 50 * (i + 1));
		m10.Mission10Way1 = ways10 [0];
		m10.Mission10Way2 = ways10 [1];
		m10.Mission10Way3 = ways10 [2];
		m10.Mission10Way4 = ways10 [3];
		m10.Mission10Way5 = ways10 [4];
		m10.Mission10Way6 = ways10 [5];
		m10.Mission10Way7 = ways10 [6];
		m10.ArrowToShow_way = Obj ("M10Arrow", carW, false);
		var blast = Obj ("WhiteCarBlast").With<Light> ().With<Suicide> ().With<DestroyEffect> ();
		// csLightControl gets the Light on its own object.
		blast.AddComponent<csLightControl> ()._lihgt = blast.GetComponent<Light> ();
		m10.WhiteCarBlast = Host.Prefab (blast);
		m10.Obstacle_Road = new [] { Obj ("Obstacle1", null, false).At (-10, 120).With<Mission10ObstacleScript> () };
		var end10 = Obj ("M10End", null, false).At (-10, 360).With<Mission10Completescript> ();
		main.Mission10_Assets = new [] { end10, m10.ArrowToShow_way };

		// Mission 11: race the police car; Mission 12: the bike race.
		m11.Opponent_Car = Obj ("RaceOpponent", null, false).At (25, 0).With<WaypointMover> ();
		m11.Opponent_Car.GetComponent<WaypointMover> ().enabled = false;
		m11.PlayerCar = carR.With<Mission11CompleCheckTest> ();
		m11.Gettin_ShowArrow = Obj ("M11GetInArrow", null, false);
		m11.Show_DirectionArrow = Obj ("M11Arrow", carR, false);
		var ways11 = new GameObject [6];
		// M11W1 to M11W6 lie along x 10 at z 100 to 600; the finish is 50 further, at 650.
		for (int i = 0; i < 6; i++)
			ways11 [i] = Obj ("M11W" + (i + 1)).At (10, 100 * (i + 1));
		m11.Mission11way1 = ways11 [0];
		m11.Mission11way2 = ways11 [1];
		m11.Mission11way3 = ways11 [2];
		m11.Mission11way4 = ways11 [3];
		m11.Mission11way5 = ways11 [4];
		m11.Mission11way6 = ways11 [5];
		m11.ui_RaceBegin = Obj ("RaceBegin", null, false);
		m11.ui_RaceCount = Obj ("RaceCount", null, false);
		// The count label is active under the hidden RaceCount; the script gets its object.
		m11.Text_RaceCount = Label ("RaceCountText", m11.ui_RaceCount, true).gameObject;
		m11.opponent_IndicateArrow = Obj ("OpponentArrow", null, false);
		var finish = Obj ("M11Finish", null, false).At (10, 650);
		main.Mission11_Assets = new [] { m11.Opponent_Car, m11.Gettin_ShowArrow, finish };
		m12.PlayerBike = bike.With<Mission12WinCheckScript> ();
		// BikeModel is added after the bike's body, so the collider stays child 0.
		Obj ("BikeModel", bike).AddComponent<tset> ();
		m12.OpponentBike = Obj ("RedBike", null, false).At (0, -12).With<WaypointMover> ();
		m12.OpponentBike.GetComponent<WaypointMover> ().enabled = false;
		m12.Show_ArrowUpDownPlayer = Obj ("M12BikeArrow", null, false);
		m12.Show_ArrowUpDownOpponent = Obj ("M12OpponentArrow", null, false);
		m12.Player_Godirection_Arrow = Obj ("M12Arrow", bike, false);
		m12.Destination = Obj ("M12Destination", null, false);
		// Fourteen hidden checkpoints, each with its own check script.
		m12.Check_points = Many ("CheckPoint", 14, null);
		foreach (var c in m12.Check_points)
			c.AddComponent<Mission12ColScriptCheckPoints> ();
		main.Mission12_Assets = new [] { m12.OpponentBike, m12.Destination };
		// The race ends: the player's vehicle entering Won wins, Loss (the opponent first) fails.
		foreach (var end in new [] { finish, m12.Destination }) {
			// Both children sit at their end's origin, since Obj zeroes the local position.
			Obj ("Won", end).With<Collider> ();
			Obj ("Loss", end).With<Collider> ();
		}

		// Mission 14: damage the enemy car; Mission 15: escape the cops.
		m14.Damage_Sprites = Many ("Damage", 11, null);
		m14.Player_Get_in_Arrow = Obj ("M14GetInArrow", null, false).At (20, 0);
		m14.Show_Direction_Arrow = Obj ("M14Arrow", policeCar, false);
		m14.Enemy_Follow_indicate_arrow = Obj ("M14EnemyArrow", null, false);
		// The enemy car starts hidden at (20, 40) with its mover off and the damage and fail
		// scripts on.
		m14.enemy_car = Obj ("EnemyCar", null, false).At (20, 40).With<WaypointMover> ().With<Mission14DamageScript> ().With<Mission14FailCheckScript> ();
		m14.enemy_car.GetComponent<WaypointMover> ().enabled = false;
		// A root object also named Loss, far ahead at (20, 900), with a LossTrigger child
		// collider.
		m14.Mission14endenemycheck = Obj ("Loss", null, false).At (20, 900);
		Obj ("LossTrigger", m14.Mission14endenemycheck).With<Collider> ();
		main.Mission14_Assets = new [] { m14.enemy_car };
		// The mission 15 police car starts hidden 100 units ahead of CarR along z and is given
		// CarR to follow.
		m15.Police_car = Obj ("M15Police", null, false).At (10, 100);
		var chaser = m15.Police_car.AddComponent<Follow_PlayerCarMission15> ();
		chaser.Player_Car = carR;
		Obj ("M15Catch", m15.Police_car).AddComponent<Mission15catchPlayerScript> ();
		m15.Show_Whwreis_Police = Obj ("M15PoliceArrow", null, false);
		// The get-in arrow marks CarR's spot, (10, 0).
		m15.PlayerGetinShowArrow = Obj ("M15GetInArrow", null, false).At (10, 0);
		m15.Police_ShowArrow = Obj ("M15ShowPolice", null, false);
		m15.BackCam_ = Obj ("BackCam", null, false);
		m15.UI_TimeStow = Label ("M15Time").gameObject;
		main.Mission15_Assets = new [] { m15.Police_car, m15.Show_Whwreis_Police };

		// A police car of the city, switched on when the chase needs it, and the mission radar.
		var ai = Vehicle ("PoliceAI", 300, 300, false, "policeai").With<AIVehicle> ();
		var chasing = ai.AddComponent<polisechasescript> ();
		chasing.driver = Obj ("DriverSeat", ai);
		chasing.door = Obj ("PoliceDoor", ai);
		chasing.fire = Obj ("Fire", ai, false);
		// Four wheels, made active, each with WheelRotationScript.
		chasing.wheels = Many ("Wheel", 4, ai, true);
		foreach (var w in chasing.wheels)
			w.AddComponent<WheelRotationScript> ();
		// The officer is a child of the police car with the kit's character parts.
		chasing.police = Obj ("Officer", ai).With<Animator> ().With<Rigidbody> ().With<CapsuleCollider> ().With<AICharacterControl> ();
		var shooter = chasing.police.AddComponent<policeshootscript> ();
		// The shooter starts off; its sound, gun and particles all sit on the officer or its gun
		// child.
		shooter.enabled = false;
		shooter.shotaudi = chasing.police.AddComponent<AudioSource> ();
		shooter.wapons = Obj ("OfficerGun", chasing.police);
		shooter.particles = shooter.wapons.AddComponent<ParticleSystem> ();
		ai.SetActive (false);
		// The radar object carries accidentscript, AIContoller and DirectionMissionScript.
		var radar = Obj ("MissionRadar").With<accidentscript> ();
		var aiControl = radar.AddComponent<AIContoller> ();
		// The vehicle camera is a separate root object with RadarArrows.
		aiControl.vehicleCamera = Obj ("VehicleCamera").With<RadarArrows> ();
		var direction = radar.AddComponent<DirectionMissionScript> ();
		direction.Player_ = player;
		// The mission place is at (40, 40); the ring is a child of the radar at its origin.
		direction.Mission_Place = Obj ("MissionPlace").At (40, 40);
		direction.Ring = Obj ("Ring", radar);
	}
}
