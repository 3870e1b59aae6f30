/*
 * Drives the menu scene on the host's simulated clock and player prefs, and checks which screens
 * and buttons each flow shows and what it saves. Each test starts from the fresh world that the
 * base class builds. Seen writes the prefs of a same-day relaunch so that the discount and
 * daily-reward screens stay out of the way. Menu reloads the scene and runs it for a set time.
 * Static feed fields that a test changes are put back in finally blocks, and most tests end by
 * requiring an empty host error list.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
	// Loads the menu and runs it for a while (one frame at least, for Start).
	static AnimScript Menu (float seconds = 0.02f)
	{
		// Loading again replaces the current scene, so a test can call Menu several times to see
		// what a relaunch shows after prefs were saved.
		Host.Load ("MenuPage");
		Host.Run (seconds);
		// The AnimScript on the object named Menu holds the screen array and the button references
		// that the tests inspect.
		return Find<AnimScript> ("Menu");
	}

	// A later launch on the day of the last one: no discount offer, no daily reward.
	static void Seen (int month = 0, int day = 0)
	{
		// With both flags at 1 the launch counts as a repeat; the first-launch test relies on
		// their absence to get the discount screen.
		PlayerPrefs.SetInt ("Discount", 1);
		PlayerPrefs.SetInt ("Time", 1);
		// A month of 0 stands for the current UTC month; any other month makes the last launch
		// look like one from a different month.
		PlayerPrefs.SetInt ("Month", month > 0 ? month : DateTime.UtcNow.Month);
		// Day is today's UTC day minus the offset, so an offset of 1 makes the last launch
		// yesterday: on the 15th it stores 14.
		PlayerPrefs.SetInt ("Day", DateTime.UtcNow.Day - day);
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh world reads as 0 coins.
	/// </summary>
	static int Coins { get { return PlayerPrefs.GetInt ("Coins"); } }

	[Fact]
	public void First_launch_offers_the_discount_then_the_menu_comes_in_on_its_timers ()
	{
		// With no prefs this is a first launch, so screen 7 (the offer) is up and screens 0 and 2
		// are not.
		var m = Menu ();
		Assert.True (m.All_Screens [7].activeSelf);
		Assert.False (m.All_Screens [0].activeSelf || m.All_Screens [2].activeSelf);
		m.Back_fromDiscount ();
		// The menu parts are expected to appear in stages after the offer is closed: title,
		// settings and particles by 1.2 s, more games and store by 2.2 s, then Continue and
		// CamUpgrade by 2.6 s with the particles gone again.
		Host.Run (1.2f);
		Assert.True (m.All_Screens [0].activeSelf && !m.All_Screens [7].activeSelf);
		Assert.True (m.Tittle.activeSelf && m.Settings.activeSelf && m.ParticleSystem_.activeSelf);
		Assert.False (m.Moregames.activeSelf);
		Host.Run (1f);
		Assert.True (m.Moregames.activeSelf && m.Store.activeSelf);
		// Neither Continue nor Play shows until the last stage, so a test that needs those buttons
		// runs the menu for 2.6 s.
		Assert.False (m.Continue_btn.activeSelf || m.play.activeSelf);
		Host.Run (0.4f);
		Assert.True (m.Continue_btn.activeSelf && m.CamUpgrade.activeSelf);
		Assert.False (m.play.activeSelf || m.ParticleSystem_.activeSelf);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Continue_stands_for_Play_until_pressed_or_the_feed_says_no ()
	{
		Seen ();
		// 2.6 s is the time at which the first-launch test sees Continue appear.
		var m = Menu (2.6f);
		// Pressing Continue is expected to swap it for Play at once and to persist, so the
		// relaunch below shows no Continue.
		m.Continue_btn.GetComponent<ScriptForPlayConti> ().Continuepress ();
		Assert.True (m.play.activeSelf && !m.Continue_btn.activeSelf);
		Assert.False (Menu (2.6f).Continue_btn.activeSelf);
		// Setting Gambling back to 0 is expected to bring Continue back on the next launch, so the
		// second button script can be tested the same way.
		PlayerPrefs.SetInt ("Gambling", 0);
		m = Menu (2.6f);
		m.Continue_btn.GetComponent<PlayButtonGambling> ().Btn_continue ();
		Assert.True (m.play.activeSelf && !m.Continue_btn.activeSelf);
		Assert.False (Menu (2.6f).Continue_btn.activeSelf);
		PlayerPrefs.SetInt ("Gambling", 0);
		// A startbutton feed value of "false" is expected to show Play without Continue; the
		// finally block restores "true" even if the assert fails.
		MTSReadXML.startbutton = "false";
		try {
			Assert.True (Menu (2.6f).play.activeSelf);
		} finally {
			MTSReadXML.startbutton = "true";
		}
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Daily_reward_offers_a_button_on_the_first_launch_a_later_day_and_a_new_month ()
	{
		var m = Menu ();
		// claim_Button is indexed by reward day; only the button for the day that is due is
		// expected to be active.
		var claim = Find<Daily_Reward> ("DailyReward").claim_Button;
		Assert.True (claim [0].activeSelf);
		// The first claim pays 500 and returns to screen 0, the main menu.
		m.Claim ();
		Assert.Equal (500, Coins);
		Assert.True (m.All_Screens [0].activeSelf);
		// Yesterday's launch makes the next one a new day: button 1 is up, and screen 2 replaces
		// screen 0.
		Seen (0, 1);
		m = Menu ();
		claim = Find<Daily_Reward> ("DailyReward").claim_Button;
		Assert.True (claim [1].activeSelf && m.All_Screens [2].activeSelf && !m.All_Screens [0].activeSelf);
		m.Claim ();
		// The day-2 claim adds 1000, so 500 + 1000 = 1500.
		Assert.Equal (1500, Coins);
		// A relaunch on the same day, with prefs now updated by the claim, is expected to offer no
		// button and to keep screen 2 hidden.
		m = Menu ();
		Assert.DoesNotContain (Find<Daily_Reward> ("DailyReward").claim_Button, b => b.activeSelf);
		Assert.False (m.All_Screens [2].activeSelf);
		// Month % 12 + 1 names the next month and wraps 12 to 1, for example 5 becomes 6 and 12
		// becomes 1.
		Seen (DateTime.UtcNow.Month % 12 + 1);
		// Claim_Day1 at 7 is expected to make button 7 the due one; claiming it adds 4000, so 1500
		// + 4000 = 5500.
		PlayerPrefs.SetInt ("Claim_Day1", 7);
		m = Menu ();
		Assert.True (Find<Daily_Reward> ("DailyReward").claim_Button [7].activeSelf);
		m.Claim ();
		Assert.Equal (5500, Coins);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Weapons_screen_browses_the_seven_guns_and_shows_the_coins ()
	{
		Seen ();
		PlayerPrefs.SetInt ("Coins", 1234);
		var m = Menu ();
		// Play opens screen 1, the weapon browser, starting at gun 0, where there is no left
		// arrow.
		m.Play_ButtonMainmenu ();
		Host.Frame ();
		Assert.True (m.All_Screens [1].activeSelf && m.Guns [0].activeSelf && m.weapon1.activeSelf);
		Assert.False (m.Upgrade_Left.activeSelf);
		// Seven presses from gun 0 overshoot the last index, 6, so the browser is expected to stop
		// at gun 6 with the right arrow hidden.
		for (int i = 0; i < 7; i++)
			m.Right ();
		Host.Frame ();
		Assert.True (m.Guns [6].activeSelf && m.GunNames [6].activeSelf && m.WeaponDetails [6].activeSelf && !m.Guns [5].activeSelf);
		Assert.False (m.Upgrade_Right.activeSelf);
		// Seven presses back likewise stop at gun 0.
		for (int i = 0; i < 7; i++)
			m.Left ();
		Assert.True (m.Guns [0].activeSelf && !m.Guns [1].activeSelf);
		// Both coin labels are expected to show the saved balance as text.
		Assert.Equal ("1234", m.Coins_ui1.GetComponent<UILabel> ().text);
		Assert.Equal ("1234", m.Coins_ui3.GetComponent<UILabel> ().text);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Rate_popup_stands_before_the_weapons_until_rated_and_unlocks_all_guns ()
	{
		Seen ();
		var m = Menu ();
		// The static ratingpop feed value is set after loading, so the popup is expected to be
		// decided when Play is pressed, not at scene start.
		MTSReadXML.ratingpop = "true";
		try {
			m.Play_ButtonMainmenu ();
			// While unrated, Play is expected to show screen 8, the rate popup, in place of the
			// weapons screen.
			Assert.True (m.All_Screens [8].activeSelf && !m.All_Screens [1].activeSelf);
			m.UnlockContinue ();
			Assert.Equal (1, PlayerPrefs.GetInt ("Rated"));
			// Rating is expected to save 1 for each of W1 to W7, so every gun is unlocked.
			for (int w = 1; w <= 7; w++)
				Assert.Equal (1, PlayerPrefs.GetInt ("W" + w));
			m.Back_UnlockRatepopup ();
			// weapon7 is hidden because its gun is now owned.
			Assert.True (m.All_Screens [1].activeSelf && !m.weapon7.activeSelf);
			m.BackFromUpgrade ();
			// Once Rated is 1, Play is expected to go straight to screen 1 even with the popup
			// still switched on.
			m.Play_ButtonMainmenu ();
			Assert.True (m.All_Screens [1].activeSelf);
		} finally {
			MTSReadXML.ratingpop = "false";
		}
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Buying_a_gun_takes_its_price_or_asks_billing_and_grants_nothing ()
	{
		Seen ();
		PlayerPrefs.SetInt ("Coins", 4000);
		var m = Menu ();
		m.Play_ButtonMainmenu ();
		// fun35 is expected to buy gun 1 for 3500 coins: 4000 - 3500 = 500, and its lock object
		// weapon1 is hidden.
		m.fun35 ();
		Assert.Equal (1, PlayerPrefs.GetInt ("W1"));
		Assert.Equal (500, Coins);
		Assert.False (m.weapon1.activeSelf);
		// fun65 goes to billing, which the host answers as not purchased, so W7, the coins and
		// weapon7's lock stay as they were.
		m.fun65 ();
		Assert.Equal (0, PlayerPrefs.GetInt ("W7"));
		Assert.Equal (500, Coins);
		Assert.True (m.weapon7.activeSelf);
		Assert.Contains ("billing: buyweapons not purchased (no store here)", Host.Log);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Three_videos_unlock_the_gun_on_show_and_its_fill_shows_the_progress ()
	{
		Seen ();
		var m = Menu ();
		// The ads component sits on the menu object; FreeCoins stands in for one watched video.
		var ads = m.GetComponent<unityadsdisplay1> ();
		m.Play_ButtonMainmenu ();
		// One step right selects gun 2, whose W2 pref the videos unlock.
		m.Right ();
		ads.FreeCoins ();
		Host.Frame ();
		// The button's first child is the progress fill; after one video it is expected at 0.5.
		Assert.Equal (0.5f, m.watchvideo_btn.transform.GetChild (0).GetComponent<UISprite> ().fillAmount);
		ads.FreeCoins ();
		Assert.Equal (0, PlayerPrefs.GetInt ("W2"));
		ads.FreeCoins ();
		// The third video unlocks gun 2 and leaves gun 1 untouched.
		Assert.Equal (1, PlayerPrefs.GetInt ("W2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("W1"));
		Host.Frame ();
		// After unlocking, both the video button and the gun 2 lock are expected to be hidden.
		Assert.False (m.watchvideo_btn.activeSelf || m.weapon2.activeSelf);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Store_opens_and_its_purchases_leave_coins_and_guns_unpaid ()
	{
		Seen ();
		PlayerPrefs.SetInt ("Coins", 100);
		var m = Menu ();
		m.StoreMainmenu ();
		Assert.True (m.All_Screens [4].activeSelf && !m.All_Screens [0].activeSelf);
		// Both store purchases go through billing, which the host answers as not purchased, so
		// coins stay at 100 and no gun is unlocked.
		m.Coins ();
		m.Weapons ();
		Host.Frame ();
		Assert.Equal (100, Coins);
		Assert.Equal (0, PlayerPrefs.GetInt ("W1"));
		// The store's coin label shows the balance after a frame.
		Assert.Equal ("100", m.Coins_ui2.GetComponent<UILabel> ().text);
		Assert.Contains ("billing: buy5000coins not purchased (no store here)", Host.Log);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Settings_switch_the_menu_music_and_the_click_sounds ()
	{
		Seen ();
		var m = Menu ();
		// The music source is taken before the toggles so that the same component is checked
		// throughout.
		var music = m.Ref_Audio.GetComponent<AudioSource> ();
		m.Settings_Button ();
		Assert.True (m.All_Screens [5].activeSelf);
		// Music off disables the source and swaps the buttons, leaving the On button visible.
		m.MusicOff_fun ();
		Host.Frame ();
		Assert.False (music.enabled);
		Assert.True (m.MusicOn.activeSelf && !m.MusicOff.activeSelf);
		m.MusicOn_fun ();
		Host.Frame ();
		Assert.True (music.enabled);
		m.SoundOff_fun ();
		// Sound off is expected to disable every UIPlaySound on the referenced buttons, and sound
		// on to enable them all again.
		Assert.DoesNotContain (m.SoundFx_ref, b => b.GetComponent<UIPlaySound> ().enabled);
		m.SoundOn_fun ();
		Assert.All (m.SoundFx_ref, b => Assert.True (b.GetComponent<UIPlaySound> ().enabled));
		m.Ok_FromSettings ();
		Assert.True (m.All_Screens [0].activeSelf);
		// The switches also work from the main menu, and Back_fromDiscount is expected to keep the
		// settings in force.
		m.MusicOff_fun ();
		m.SoundOff_fun ();
		m.Back_fromDiscount ();
		Host.Frame ();
		Assert.False (music.enabled || m.MusicOff.activeSelf);
		Assert.DoesNotContain (m.SoundFx_ref, b => b.GetComponent<UIPlaySound> ().enabled);
		// After a relaunch the music is still off, which shows that the setting was saved.
		m = Menu ();
		Assert.False (m.Ref_Audio.GetComponent<AudioSource> ().enabled || m.MusicOff.activeSelf);
		Assert.True (m.MusicOn.activeSelf);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Rate_opens_the_store_page_and_More_games_the_makers_page ()
	{
		Seen ();
		var m = Menu ();
		m.Rate ();
		// Rate opens the game's store page and also saves Rated as 1, which the popup tests rely
		// on.
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.garvelixgames.scsv", Host.OpenedUrl);
		Assert.Equal (1, PlayerPrefs.GetInt ("Rated"));
		m.MoreGames ();
		Assert.Equal ("https://play.google.com/store/apps/developer?id=GarveLix+Games", Host.OpenedUrl);
	}

	[Fact]
	public void Mission_select_saves_the_chosen_mission_and_loads_the_gameplay ()
	{
		Seen ();
		var m = Menu ();
		// The upgrade play button opens screen 9, the mission select, and Back returns to screen
		// 0.
		m.UpgradePlayButton ();
		Assert.True (m.All_Screens [9].activeSelf && !m.All_Screens [0].activeSelf);
		m.BackFromUpgrade ();
		Assert.True (m.All_Screens [0].activeSelf && !m.All_Screens [9].activeSelf);
		m.UpgradePlayButton ();
		// Each mission tile saves its number minus one: Mission3 saves 2 and Mission15 saves 14.
		// The last tile pressed decides.
		Find<PlayMissions> ("Mission3").Play_Mission ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Mission"));
		Find<PlayMissions> ("Mission15").Play_Mission ();
		Assert.Equal (14, PlayerPrefs.GetInt ("Mission"));
		// The gameplay scene, Loading, comes up one frame after a tile is pressed.
		Host.Frame ();
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void Menu_extras_cycle_the_gift_boxes_load_the_promo_tiles_and_turn_the_showcase ()
	{
		Seen ();
		// A displayed value of 1 is expected to be cleared to 0 by the time the menu has run 2.6
		// s.
		PlayerPrefs.SetInt ("displayed", 1);
		var m = Menu (2.6f);
		Assert.Equal (0, PlayerPrefs.GetInt ("displayed"));
		var gift = Find<Script_> ("Gift");
		// Enabling the gift shows box 0 with the title still up; box 1 follows by 0.32 s, and box
		// 0 returns within 2.3 s more.
		gift.enable ();
		var boxes = gift.transform.GetChild (0).GetComponent<Script_onenable> ().giftbox;
		Assert.True (boxes [0].activeSelf && m.Tittle.activeSelf);
		Host.Run (0.32f);
		Assert.True (boxes [1].activeSelf && !boxes [0].activeSelf);
		Host.Run (2.3f);
		Assert.True (boxes [0].activeSelf);
		// Disableman deactivates the whole gift object.
		gift.Disableman ();
		Assert.False (gift.gameObject.activeSelf);
		var tile = GameObject.Find ("PromoTile3");
		// A promo tile is expected to have its sprite loaded and, when clicked, to open its link
		// and log a menu popup ad.
		Assert.NotNull (tile.GetComponent<Image> ().sprite);
		tile.SendMessage ("OnClick");
		Assert.Equal ("https://example.org/promo/4", Host.OpenedUrl);
		Assert.Contains ("popup ad: MENU", Host.Log);
		var showcase = GameObject.Find ("Showcase").transform;
		// A Camera X axis input during a drag turns the showcase away from identity.
		Host.Axis ("Camera X", 1f);
		showcase.SendMessage ("OnMouseDrag");
		Assert.NotEqual (Quaternion.identity, showcase.rotation);
		// Texture1url is static and is changed before the relaunch, so tile 0 is expected to get
		// no sprite while tile 1 still gets one; finally puts the feed path back.
		OBMENOReadXML.Texture1url = "https://example.org/promo/1.png";
		try {
			Menu ();
			Assert.Null (Find<Image> ("PromoTile0").sprite);
			Assert.NotNull (Find<Image> ("PromoTile1").sprite);
		} finally {
			OBMENOReadXML.Texture1url = "Feeds/blank.png";
		}
		Assert.Empty (Host.Errors);
	}

	[Fact]
	public void SDK_start_inits_IronSource_shows_the_version_signs_in_and_Pay_answers_unpaid ()
	{
		Menu ();
		// The ad SDK is expected to log its init with the app key, to show its plugin version in
		// text, and to receive pause messages.
		Assert.Contains ("IronSource: init " + MyAppStart.appKey, Host.Log);
		Assert.Equal (IronSource.pluginVersion (), Find<Text> ("PluginVersionText").text);
		GameObject.Find ("SDK").SendMessage ("OnApplicationPause", true);
		Assert.Contains ("IronSource: onApplicationPause True", Host.Log);
		// Forcing the disconnected state makes the first sign-in connect; the second finds the
		// state connected, so the log holds only one connect.
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		var google = Find<googlesignin> ("GoogleSignIn");
		google.GSignIn ();
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
		google.GSignIn ();
		Assert.Single (Host.Log, "GooglePlay: connect");
		var pay = Find<Facebook.Unity.Example.Pay> ("Pay");
		// Typed and Click drive the example's GUI: the first frame enters coins and the second
		// presses Call Pay.
		Host.Typed = "coins";
		Host.Frame ();
		Host.Click = "Call Pay";
		Host.Frame ();
		Assert.Contains ("FB.Canvas.Pay coins purchaseitem x1", Host.Log);
		// The host answers the pay call as unpaid, and the example stores that in LastResponse.
		Assert.StartsWith ("not paid", pay.LastResponse);
		Assert.Empty (Host.Errors);
	}
}
