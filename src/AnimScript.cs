/*
 * Runs the main menu. It switches screens held in All_Screens by deactivating every entry and then
 * activating one index. It reveals the menu buttons one after another with timed Invoke calls, and
 * it drives a seven-weapon browser on screen 1. Weapon_Index (0–6) is shared by Left, Right,
 * Watch_video, checkvideo_ and Update. For weapon n, the PlayerPrefs key "Wn" becomes 1 once
 * unlocked and "Wnv" holds watch-video progress. Update rereads coins, sound and unlock state
 * every frame, so a change a button handler writes to PlayerPrefs shows up on the next frame.
 */
using UnityEngine;

public class AnimScript : MonoBehaviour {
	public GameObject Tittle;
	public GameObject Settings;
	public GameObject Moregames;
	public GameObject play;
	public GameObject Store;
	public GameObject ParticleSystem_;
	public GameObject CamUpgrade;
	public GameObject Upgrade_Left;
	public GameObject Upgrade_Right;
	/// <summary>
	/// Entries are toggled by index, and the code reads indexes up to 9, so this needs at least ten
	/// entries.
	/// </summary>
	public GameObject[] All_Screens;
	/// <summary>
	/// Guns, WeaponDetails and GunNames are parallel arrays indexed by Weapon_Index. Loops bounded
	/// by Guns.Length index all three, so the other two must be at least as long, and Right allows
	/// index 6, so seven entries are needed.
	/// </summary>
	public GameObject[] Guns;
	public GameObject[] WeaponDetails;
	public GameObject[] GunNames;
	public GameObject MusicOn;
	public GameObject MusicOff;
	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject Ref_Audio;
	/// <summary>
	/// weapon1 to weapon7 stay visible while weapon n is locked and are hidden once "Wn" is 1.
	/// </summary>
	public GameObject weapon1;
	public GameObject weapon2;
	public GameObject weapon3;
	public GameObject weapon4;
	public GameObject weapon5;
	public GameObject weapon6;
	public GameObject weapon7;
	public GameObject Coins_ui1;
	public GameObject Coins_ui2;
	public GameObject Coins_ui3;
	public GameObject watchvideo_btn;
	public GameObject Continue_btn;
	/// <summary>
	/// Each entry must carry a UIPlaySound component, because the sound toggles fetch it without a
	/// null check.
	/// </summary>
	public GameObject[] SoundFx_ref;
	/// <summary>
	/// Start and From_DailyReward clear this; Update sets it after collapsing the UI to screen 2,
	/// so that collapse happens once per intro rather than every frame.
	/// </summary>
	private bool Once;
	private int Weapon_Index;

	private void Start () 
	{
		// A missing "Discount" key reads as 0, so the first run shows only screen 7 and stores 1.
		// Later runs, and Back_fromDiscount, take the second branch.
		if (PlayerPrefs.GetInt ("Discount") == 0) 
		{
			PlayerPrefs.SetInt ("Discount",1);

			for (int i = 0; i < All_Screens.Length; i++) {
				All_Screens [i].SetActive (false);
			}
			All_Screens [7].SetActive (true);

		}
		else if (PlayerPrefs.GetInt ("Discount") == 1) 
		{
			MusicOn.SetActive (PlayerPrefs.GetInt ("Sound") == 1);
			MusicOff.SetActive (PlayerPrefs.GetInt ("Sound") != 1);
			for (int i = 0; i < SoundFx_ref.Length; i++) {
				// Each effect player is enabled exactly when the SoundOff icon is active in the
				// scene, because the effects toggle is not stored in PlayerPrefs.
				SoundFx_ref [i].GetComponent<UIPlaySound> ().enabled = SoundOff.activeSelf;
			}

			// When screen 2 is already active the intro is skipped and that screen is left in
			// place.
			if (!All_Screens [2].activeSelf) 
			{
				Once = false;

				// Invoke delays run on scaled time, so with timeScale left at 0 none of the
				// reveals below would ever fire.
				Time.timeScale = 1;
				for (int i = 0; i < All_Screens.Length; i++) {
					All_Screens [i].SetActive (false);
				}

				All_Screens [0].SetActive (true);
				// Reveal order is title at 0.5 s, particles at 0.6 s, settings at 1 s, more games
				// at 1.5 s, store at 2 s and play at 2.5 s. The play step runs last because it
				// also turns the particles off and resets Weapon_Index.
				Invoke ("tittle",0.5f);
				Invoke ("Particle",0.6f);
				Invoke ("set",1f);
				Invoke ("more",1.5f);
				Invoke ("play_",2.5f);
				Invoke ("store",2f);

			}
		}
	}

	/// <summary>
	/// Each call moves the current weapon's progress one step, 0 → 0.5 → 0.7 → 1, and unlocks the
	/// weapon on the third call. The == 0.5 test matches because 0.5 is exact in float, while the
	/// stored 0.7f is caught by &gt; 0.6. An already unlocked weapon, or a value matching no step,
	/// is left unchanged.
	/// </summary>
	public void Watch_video()
	{
		if (Weapon_Index==0) 
		{
			if (PlayerPrefs.GetInt ("W1") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W1v") == 0) 
				{
					PlayerPrefs.SetFloat ("W1v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W1v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W1v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W1v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W1v", 1f);
					PlayerPrefs.SetInt ("W1", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}
		else if (Weapon_Index==1) 
		{
			if (PlayerPrefs.GetInt ("W2") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W2v") == 0) 
				{
					PlayerPrefs.SetFloat ("W2v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W2v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W2v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W2v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W2v", 1f);
					PlayerPrefs.SetInt ("W2", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}
		else if (Weapon_Index==2) 
		{
			if (PlayerPrefs.GetInt ("W3") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W3v") == 0) 
				{
					PlayerPrefs.SetFloat ("W3v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W3v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W3v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W3v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W3v", 1f);
					PlayerPrefs.SetInt ("W3", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}
		else if (Weapon_Index==3) 
		{
			if (PlayerPrefs.GetInt ("W4") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W4v") == 0) 
				{
					PlayerPrefs.SetFloat ("W4v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W4v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W4v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W4v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W4v", 1f);
					PlayerPrefs.SetInt ("W4", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}


		else if (Weapon_Index==4) 
		{
			if (PlayerPrefs.GetInt ("W5") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W5v") == 0) 
				{
					PlayerPrefs.SetFloat ("W5v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W5v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W5v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W5v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W5v", 1f);
					PlayerPrefs.SetInt ("W5", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}
		else if (Weapon_Index==5) 
		{
			if (PlayerPrefs.GetInt ("W6") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W6v") == 0) 
				{
					PlayerPrefs.SetFloat ("W6v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W6v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W6v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W6v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W6v", 1f);
					PlayerPrefs.SetInt ("W6", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}

		else if (Weapon_Index==6) 
		{
			if (PlayerPrefs.GetInt ("W7") == 0) 
			{

				if (PlayerPrefs.GetFloat ("W7v") == 0) 
				{
					PlayerPrefs.SetFloat ("W7v", 0.5f);
				}
				else if (PlayerPrefs.GetFloat ("W7v") == 0.5) 
				{
					PlayerPrefs.SetFloat ("W7v", 0.7f);
				}
				else if (PlayerPrefs.GetFloat ("W7v") > 0.6) 
				{
					PlayerPrefs.SetFloat ("W7v", 1f);
					PlayerPrefs.SetInt ("W7", 1);
					watchvideo_btn.SetActive (false);
				}
			}

		}

	}

	/// <summary>
	/// Performs the same reset and staggered intro as Start's menu branch, but skips the sound-pref
	/// reads and the screen 2 check. Claim calls it after paying a reward.
	/// </summary>
	public  void From_DailyReward()
	{
		Time.timeScale = 1;
		Once = false;
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}

		All_Screens [0].SetActive (true);
		Invoke ("tittle",0.5f);
		Invoke ("Particle",0.6f);
		Invoke ("set",1f);
		Invoke ("more",1.5f);
		Invoke ("play_",2.5f);
		Invoke ("store",2f);
	}

	/// <summary>
	/// tittle, set, more, store, play_ and Particle are reached only by name through Invoke, so
	/// renaming any of them silently stops that reveal.
	/// </summary>
	void tittle()
	{
		Tittle.SetActive (true);
		Tittle.GetComponent<Animator> ().enabled = true;
	}

	void set()
	{
		Settings.SetActive (true);
		Settings.GetComponent<Animator> ().enabled = true;
	}

	public void Back_fromDiscount()
	{
		// "Discount" is already 1 at this point, so Start takes the menu branch and replays the
		// intro.
		Start ();
	}
	void more()
	{
		Moregames.SetActive (true);
		Moregames.GetComponent<Animator> ().enabled = true;
	}

	void play_()
	{
		// The continue button replaces play only when "Gambling" is 0 and the string
		// MTSReadXML.startbutton is exactly "true".
		if (PlayerPrefs.GetInt ("Gambling") == 0 && MTSReadXML.startbutton == "true")
		{
			Continue_btn.SetActive (true);
			play.SetActive (false);
			Continue_btn.GetComponent<Animator> ().enabled = true;
		}
		else
		{
			play.SetActive (true);
			Continue_btn.SetActive (false);
			play.GetComponent<Animator> ().enabled = true;
		}

		ParticleSystem_.SetActive (false);

		CamUpgrade.SetActive (true);
		// Returning to index 0 makes Update hide the left arrow on the next frame.
		Weapon_Index = 0;
	}

	void store()
	{
		Store.SetActive (true);
		Store.GetComponent<Animator> ().enabled = true;

	}

	void Particle()
	{
		// The particles stay off if the player has left screen 0 within the first 0.6 s.
		if (All_Screens [0].activeSelf) 
		{
			ParticleSystem_.SetActive (true);
		}
	}


	public void UnlockContinue()
	{
		// Opens the store page and marks "Rated", then unlocks all seven weapons. Their weapon
		// objects hide the next time the browser is opened or checkvideo_ runs for them.
		Rate ();
		PlayerPrefs.SetInt ("W1", 1);
		PlayerPrefs.SetInt ("W2", 1);
		PlayerPrefs.SetInt ("W3", 1);
		PlayerPrefs.SetInt ("W4", 1);
		PlayerPrefs.SetInt ("W5", 1);
		PlayerPrefs.SetInt ("W6", 1);
		PlayerPrefs.SetInt ("W7", 1);


	}

	/// <summary>
	/// Opens the weapon browser at the first weapon. It hides every screen and every gun entry,
	/// then shows entry 0 and screen 1, and shows each weaponN only while "Wn" is not 1.
	/// </summary>
	public void Back_UnlockRatepopup()
	{
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}
		for (int i = 0; i < Guns.Length; i++) 
		{
			Guns [i].SetActive (false);
			WeaponDetails [i].SetActive (false);
			GunNames [i].SetActive (false);
		}
		Weapon_Index = 0;

		Upgrade_Left.SetActive (false);

		Guns [0].SetActive (true);
		GunNames [0].SetActive (true);
		WeaponDetails [0].SetActive (true);
		All_Screens [1].SetActive (true);

		if (PlayerPrefs.GetInt ("W1") == 1) 
		{
			weapon1.SetActive (false);
		}
		else
		{
			weapon1.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W2") == 1) 
		{
			weapon2.SetActive (false);
		}
		else
		{
			weapon2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W3") == 1) 
		{
			weapon3.SetActive (false);
		}
		else
		{
			weapon3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W4") == 1) 
		{
			weapon4.SetActive (false);
		}
		else
		{
			weapon4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W5") == 1) 
		{
			weapon5.SetActive (false);
		}
		else
		{
			weapon5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W6") == 1) 
		{
			weapon6.SetActive (false);
		}
		else
		{
			weapon6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W7") == 1) 
		{
			weapon7.SetActive (false);
		}
		else
		{
			weapon7.SetActive (true);
		}
	}

	/// <summary>
	/// Update calls this every frame while screen 1 is active. For a locked weapon it shows the
	/// video button and sets the button's first child's UISprite fillAmount to the stored progress;
	/// for example, after one view the bar fills to 0.5. For an unlocked weapon it hides both the
	/// button and the weapon object.
	/// </summary>
	void checkvideo_()
	{
		print ("weapon" + Weapon_Index);
		if (Weapon_Index == 0) 
		{
			if (PlayerPrefs.GetInt ("W1") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W1v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon1.SetActive (false);
			}
		}
		else if (Weapon_Index == 1) 
		{
			if (PlayerPrefs.GetInt ("W2") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W2v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon2.SetActive (false);
			}
		}
		else if (Weapon_Index == 2) 
		{
			if (PlayerPrefs.GetInt ("W3") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W3v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon3.SetActive (false);
			}
		}
		else if (Weapon_Index == 3) 
		{
			if (PlayerPrefs.GetInt ("W4") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W4v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon4.SetActive (false);
			}
		}

		else if (Weapon_Index == 4) 
		{
			if (PlayerPrefs.GetInt ("W5") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W5v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon5.SetActive (false);
			}
		}
		else if (Weapon_Index == 5) 
		{
			if (PlayerPrefs.GetInt ("W6") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W6v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon6.SetActive (false);
			}
		}
		else if (Weapon_Index == 6) 
		{
			if (PlayerPrefs.GetInt ("W7") == 0) 
			{
				watchvideo_btn.SetActive (true);
				watchvideo_btn.transform.GetChild (0).transform.GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("W7v");
			}
			else
			{
				watchvideo_btn.SetActive (false);
				weapon7.SetActive (false);
			}
		}

	}



	public void Play_ButtonMainmenu()
	{
		// The branch depends on the string MTSReadXML.ratingpop. "false" opens the browser
		// directly. "true" shows screen 8 until Rate has stored "Rated" = 1, and opens the browser
		// after that. Any other value does nothing.
		if (MTSReadXML.ratingpop == "false") 
		{
			for (int i = 0; i < All_Screens.Length; i++) {
				All_Screens [i].SetActive (false);
			}
			for (int i = 0; i < Guns.Length; i++) 
			{
				Guns [i].SetActive (false);
				WeaponDetails [i].SetActive (false);
				GunNames [i].SetActive (false);
			}
			Weapon_Index = 0;

			Upgrade_Left.SetActive (false);

			Guns [0].SetActive (true);
			GunNames [0].SetActive (true);
			WeaponDetails [0].SetActive (true);
			All_Screens [1].SetActive (true);

			if (PlayerPrefs.GetInt ("W1") == 1) 
			{
				weapon1.SetActive (false);
			}
			else
			{
				weapon1.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("W2") == 1) 
			{
				weapon2.SetActive (false);
			}
			else
			{
				weapon2.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("W3") == 1) 
			{
				weapon3.SetActive (false);
			}
			else
			{
				weapon3.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("W4") == 1) 
			{
				weapon4.SetActive (false);
			}
			else
			{
				weapon4.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("W5") == 1) 
			{
				weapon5.SetActive (false);
			}
			else
			{
				weapon5.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("W6") == 1) 
			{
				weapon6.SetActive (false);
			}
			else
			{
				weapon6.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("W7") == 1) 
			{
				weapon7.SetActive (false);
			}
			else
			{
				weapon7.SetActive (true);
			}
		}
		else if (MTSReadXML.ratingpop == "true") 
		{
			if (PlayerPrefs.GetInt ("Rated") == 0) 
			{
				for (int i = 0; i < All_Screens.Length; i++) {
					All_Screens [i].SetActive (false);
				}
				All_Screens [8].SetActive (true);
			}
			else
			{
				Back_UnlockRatepopup ();
			}
		}
	}

	public void StoreMainmenu()
	{
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}
		// Guns and names are hidden, but WeaponDetails keep whatever state they had.
		All_Screens [4].SetActive (true);

		for (int i = 0; i < Guns.Length; i++) 
		{
			Guns [i].SetActive (false);
			GunNames [i].SetActive (false);
		}
	}

	/// <summary>
	/// Coins and Weapons only pass a product id to the billing helper, with no local change to
	/// coins or unlock flags.
	/// </summary>
	public void Coins()
	{
		GameBillingManagerExample.purchase("buy5000coins");
	}

	public void Weapons()
	{
		GameBillingManagerExample.purchase ("buyweapons");
	}

	public void BackFromUpgrade()
	{
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}
		for (int i = 0; i < Guns.Length; i++) 
		{
			Guns [i].SetActive (false);
			GunNames [i].SetActive (false);
			WeaponDetails [i].SetActive (false);
		}

		// Screen 0 is shown without replaying the intro animations.
		All_Screens [0].SetActive (true);
	}
		

	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvelixgames.scsv");
		// "Rated" is set as soon as the page opens, and it is the flag that stops
		// Play_ButtonMainmenu showing screen 8.
		PlayerPrefs.SetInt ("Rated",1);
	}

	public void MoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=GarveLix+Games");
	}

	public void UpgradePlayButton()
	{
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}
		for (int i = 0; i < Guns.Length; i++) 
		{
			Guns [i].SetActive (false);
			GunNames [i].SetActive (false);
			WeaponDetails [i].SetActive (false);
		}
		All_Screens [9].SetActive (true);
	}

	void Update () 
	{

		// The right arrow hides at the last index (6) and the left arrow at 0, matching the limits
		// in Right and Left.
		if (Weapon_Index == 6) 
		{
			Upgrade_Right.SetActive (false);
		}
		else
		{
			Upgrade_Right.SetActive (true);
		}

		if (Weapon_Index == 0) 
		{
			Upgrade_Left.SetActive (false);
		}
		else
		{
			Upgrade_Left.SetActive (true);
		}

		if (!Once )
		{
			// The first frame screen 2 is seen active, every other screen is hidden, so screen 2
			// is left showing on its own.
			if (All_Screens [2].gameObject.activeSelf) 
			{
				for (int i = 0; i < All_Screens.Length; i++) 
				{
					All_Screens [i].SetActive (false);
				}
				All_Screens [2].SetActive (true);
				Once = true;
			}
		}


		// The coin labels are refreshed each frame, so purchases, claims and Claim rewards appear
		// without an explicit update.
		Coins_ui1.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Coins").ToString();
		Coins_ui2.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Coins").ToString();
		Coins_ui3.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Coins").ToString();
			

		// "Sound" 0 enables the background AudioSource and 1 disables it; any other value leaves
		// it unchanged.
		if (PlayerPrefs.GetInt ("Sound") == 0) 
		{
			Ref_Audio.GetComponent<AudioSource> ().enabled = true;
		}
		else if (PlayerPrefs.GetInt ("Sound") == 1) 
		{
			Ref_Audio.GetComponent<AudioSource> ().enabled = false;
		}


		if (All_Screens [1].activeSelf)
		{
			checkvideo_ ();
		}
	}

	public void Left()
	{
		for (int i = 0; i < Guns.Length; i++) 
		{
			Guns [i].SetActive (false);
			WeaponDetails [i].SetActive (false);
			GunNames [i].SetActive (false);
		}
		// The index is clamped at 0. Pressing Left on the first weapon hides and then reshows
		// entry 0.
		if (Weapon_Index > 0) 
		{
			Weapon_Index--;
		}
		Guns [Weapon_Index].SetActive (true);
		GunNames [Weapon_Index].SetActive (true);
		WeaponDetails [Weapon_Index].SetActive (true);
	}

	public void Right()
	{
		for (int i = 0; i < Guns.Length; i++) 
		{
			Guns [i].SetActive (false);
			GunNames [i].SetActive (false);
			WeaponDetails [i].SetActive (false);
		}
		// The index is capped at 6, the last weapon.
		if (Weapon_Index < 6) 
		{
			Weapon_Index++;
		}
		Guns [Weapon_Index].SetActive (true);
		GunNames [Weapon_Index].SetActive (true);
		WeaponDetails [Weapon_Index].SetActive (true);

	}

	public void PlayMain()
	{
		
	}

	public void Claim()
	{
		// The reward is 500 × "Claim_Day1" for values 1–7 and 4000 for 0; any other value adds
		// nothing. For example, with a value of 3 and 1200 coins the player ends with 2700. The
		// key itself is not advanced here.
		if (PlayerPrefs.GetInt ("Claim_Day1") == 1) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 500);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 2) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 1000);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 3) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 1500);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 4) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 2000);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 5) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 2500);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 6) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 3000);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 7) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 3500);
		}
		else if (PlayerPrefs.GetInt ("Claim_Day1") == 0) 
		{
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 4000);
		}

		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}

		All_Screens [0].SetActive (true);

		// This repeats the screen reset above, clears Once, restores timeScale and restarts the
		// intro.
		From_DailyReward ();
	}

	public void MusicOn_fun()
	{
		MusicOff.SetActive (true);
		MusicOn.SetActive (false);
		// Storing 0 makes Update enable the background audio, while Start shows the MusicOff icon
		// for any value other than 1.
		PlayerPrefs.SetInt ("Sound", 0);

	}
	public void MusicOff_fun()
	{
		MusicOff.SetActive (false);
		MusicOn.SetActive (true);
		PlayerPrefs.SetInt ("Sound", 1);
	}

	public void SoundOff_fun()
	{
		// The effects setting lives only in the icon state and the UIPlaySound components, which
		// Start reads back from SoundOff.
		SoundOff.SetActive (false);
		SoundOn.SetActive (true);
		for (int i = 0; i < SoundFx_ref.Length; i++) {
			SoundFx_ref [i].GetComponent<UIPlaySound> ().enabled = false;
		}
	}
	public void SoundOn_fun()
	{
		SoundOff.SetActive (true);
		SoundOn.SetActive (false);

		for (int i = 0; i < SoundFx_ref.Length; i++) {
			SoundFx_ref [i].GetComponent<UIPlaySound> ().enabled = true;
		}

	}



	public void Settings_Button()
	{
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}
		// Settings is screen 5, and Ok_FromSettings returns to screen 0 without the intro.
		All_Screens [5].SetActive (true);
	}

	public void Ok_FromSettings()
	{
		for (int i = 0; i < All_Screens.Length; i++) 
		{
			All_Screens [i].SetActive (false);
		}
		All_Screens [0].SetActive (true);
	}

	public void fun35()
	{
		// Weapon 1 is bought with 3500 coins when it is locked and affordable. Otherwise,
		// including when it is already unlocked, the paid "buyweapons" purchase starts instead.
		if (PlayerPrefs.GetInt ("W1") == 0 && PlayerPrefs.GetInt ("Coins") >= 3500) 
		{
			PlayerPrefs.SetInt ("W1", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 3500);
			weapon1.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}

	}

	/// <summary>
	/// fun40 through fun65 repeat this for weapons 2–7 at prices rising by 500, from 4000 to 6500.
	/// </summary>
	public void fun40()
	{
		if (PlayerPrefs.GetInt ("W2") == 0 && PlayerPrefs.GetInt ("Coins") >= 4000) 
		{
			PlayerPrefs.SetInt ("W2", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 4000);
			weapon2.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}
	}

	public void fun45()
	{
		if (PlayerPrefs.GetInt ("W3") == 0 && PlayerPrefs.GetInt ("Coins") >= 4500) 
		{
			PlayerPrefs.SetInt ("W3", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 4500);
			weapon3.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}
	}

	public void fun50()
	{
		if (PlayerPrefs.GetInt ("W4") == 0 && PlayerPrefs.GetInt ("Coins") >= 5000) 
		{
			PlayerPrefs.SetInt ("W4", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 5000);
			weapon4.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}
	}

	public void fun55()
	{
		if (PlayerPrefs.GetInt ("W5") == 0 && PlayerPrefs.GetInt ("Coins") >= 5500) 
		{
			PlayerPrefs.SetInt ("W5", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 5500);
			weapon5.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}
	}

	public void fun60()
	{
		if (PlayerPrefs.GetInt ("W6") == 0 && PlayerPrefs.GetInt ("Coins") >= 6000) 
		{
			PlayerPrefs.SetInt ("W6", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 6000);
			weapon6.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}
	}

	public void fun65()
	{
		if (PlayerPrefs.GetInt ("W7") == 0 && PlayerPrefs.GetInt ("Coins") >= 6500) 
		{
			PlayerPrefs.SetInt ("W7", 1);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 6500);
			weapon7.SetActive (false);
		}
		else
		{
			GameBillingManagerExample.purchase ("buyweapons");
		}
	}




}
