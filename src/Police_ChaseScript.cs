/*
 * Runs the wanted-level display and the police response for a play scene, along with a rate prompt
 * and a timed ad loop. Start unlocks weapons from saved preferences and schedules the rate popup
 * and the ad timer. Death is never raised inside this class. Update turns its value into lit stars
 * and audio changes, and spawns one chasing police object once it exceeds 2. CanceL_PoliceChase
 * clears the count and the stars, disarms the spawned object and destroys it five seconds later,
 * then tries to show an ad.
 */
using UnityEngine;

public class Police_ChaseScript : MonoBehaviour
{
	public static Police_ChaseScript Police_ChaseScript_reference;
	/// <summary>
	/// Star icons indexed 0 to 4; Update lights the first Death of them and CanceL_PoliceChase
	/// hides all five, so the array needs at least five entries.
	/// </summary>
	public GameObject[] Police_Stars_Active;
	public int Death;
	public GameObject Police_Catch_Prefab;
	public GameObject PoliceInstStore;
	public GameObject Store_Player;
	public GameObject Main_camera;
	public GameObject Caughtcam;
	public GameObject Ref_Audio;
	public GameObject RatePopUp;

	public GameObject Gunarrow;
	public GameObject guntext;
	public GameObject fightarrow;
	public GameObject fighttext;
	public GameObject missionaaroow;
	public GameObject missiontext;
	public GameObject Police_CancelButton;
	public GameObject Police;
	public GameObject policeArrow;
	/// <summary>
	/// The W1 to W7 preferences address indices up to 7, so this array needs at least eight
	/// entries.
	/// </summary>
	public GameObject[] WeaponsBuyed;
	public GameObject Ads_prefab;
	public GameObject volume_on;
	public GameObject Volume_off;



	/// <summary>
	/// Once_inst allows a single police spawn and is cleared only by Destroy.
	/// </summary>
	public bool Once_inst, OnceAmmo;


	void Awake ()
	{
		Police_ChaseScript_reference = this;
	}

	void Start ()
	{
		volume_on.SetActive (true);
		Volume_off.SetActive (false);

		// Requires a Mission2Script on the same object; its Player_ is the anchor for the police
		// spawn in Update.
		Store_Player = GetComponent<Mission2Script> ().Player_;

		if (PlayerPrefs.GetInt ("Weapons") == 1) {
			for (int i = 0; i < WeaponsBuyed.Length; i++) {
				WeaponsBuyed [i].SetActive (true);
			}
		}
		// Sets reloadBullets to 500 on every weapon entry, so each one must carry a WeaponBase.
		if (PlayerPrefs.GetInt ("Ammo") == 1) {
			if (!OnceAmmo) {
				OnceAmmo = true;
				for (int i = 0; i < WeaponsBuyed.Length; i++) {
					WeaponsBuyed [i].GetComponent<WeaponBase> ().reloadBullets = 500;
				}
			}
		}
		// The individual unlocks map out of order: W1 to index 1, W2 to 5, W3 to 3, W4 to 7, W5 to
		// 6, W6 to 2, W7 to 4.
		if (PlayerPrefs.GetInt ("W1") == 1) {
			WeaponsBuyed [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W2") == 1) {
			WeaponsBuyed [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W3") == 1) {
			WeaponsBuyed [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W4") == 1) {
			WeaponsBuyed [7].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W5") == 1) {
			WeaponsBuyed [6].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W6") == 1) {
			WeaponsBuyed [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("W7") == 1) {
			WeaponsBuyed [4].SetActive (true);
		}
		// The popup appears 30 seconds in until the player has rated; Back re-arms it for 40
		// seconds later.
		if (PlayerPrefs.GetInt ("Rated") == 0) {
			Invoke ("RatePop", 30f);
		}
		if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
			Invoke ("Advirtisement", 120f);
		}
	}

	public void VolumeOn_ ()
	{
		volume_on.SetActive (false);
		Volume_off.SetActive (true);
		Ref_Audio.GetComponent<AudioSource> ().Stop ();
	}

	public void Volume_off_ ()
	{
		volume_on.SetActive (true);
		Volume_off.SetActive (false);
		Ref_Audio.GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// First step of a timed walkthrough. Each Tut step shows one arrow and label pair, hides the
	/// rest and schedules the next step 2.5 seconds later, so Tut5 clears everything 10 seconds
	/// after Tut1.
	/// </summary>
	void Tut1 ()
	{
		Gunarrow.SetActive (true);
		guntext.SetActive (true);
		fightarrow.SetActive (false);
		fighttext.SetActive (false);
		missionaaroow.SetActive (false);
		missiontext.SetActive (false);
		Police.SetActive (false);
		policeArrow.SetActive (false);
		Invoke ("Tut2", 2.5f);
	}

	void Tut2 ()
	{
		Gunarrow.SetActive (false);
		guntext.SetActive (false);
		fightarrow.SetActive (true);
		fighttext.SetActive (true);
		missionaaroow.SetActive (false);
		missiontext.SetActive (false);
		Police.SetActive (false);
		policeArrow.SetActive (false);
		Invoke ("Tut3", 2.5f);
	}

	void Tut3 ()
	{
		Gunarrow.SetActive (false);
		guntext.SetActive (false);
		fightarrow.SetActive (false);
		fighttext.SetActive (false);
		missionaaroow.SetActive (true);
		missiontext.SetActive (true);
		Police.SetActive (false);
		policeArrow.SetActive (false);
		Invoke ("Tut4", 2.5f);
	}

	void Tut4 ()
	{
		Gunarrow.SetActive (false);
		guntext.SetActive (false);
		fightarrow.SetActive (false);
		fighttext.SetActive (false);
		missionaaroow.SetActive (false);
		missiontext.SetActive (false);
		Police.SetActive (true);
		policeArrow.SetActive (true);
		Invoke ("Tut5", 2.5f);
	}

	void Tut5 ()
	{
		Gunarrow.SetActive (false);
		guntext.SetActive (false);
		fightarrow.SetActive (false);
		fighttext.SetActive (false);
		missionaaroow.SetActive (false);
		missiontext.SetActive (false);
		Police.SetActive (false);
		policeArrow.SetActive (false);
	}

	void Update ()
	{
		// Death values 1 to 5 light that many stars. This chain only ever turns stars on, so a
		// lower value later leaves earlier stars lit until CanceL_PoliceChase. This object's
		// AudioSource is enabled at 2 and disabled again at 3.
		if (Death == 1) {
			Police_Stars_Active [0].SetActive (true);
			Police_CancelButton.GetComponent<Animator> ().enabled = true;
		} else if (Death == 2) {
			Police_Stars_Active [0].SetActive (true);
			Police_Stars_Active [1].SetActive (true);
			GetComponent<AudioSource> ().enabled = true;

		} else if (Death == 3) {
			Police_Stars_Active [0].SetActive (true);
			Police_Stars_Active [1].SetActive (true);
			Police_Stars_Active [2].SetActive (true);
			GetComponent<AudioSource> ().enabled = false;
		} else if (Death == 4) {
			Police_Stars_Active [0].SetActive (true);
			Police_Stars_Active [1].SetActive (true);
			Police_Stars_Active [2].SetActive (true);
			Police_Stars_Active [3].SetActive (true);
		} else if (Death == 5) {
			Police_Stars_Active [0].SetActive (true);
			Police_Stars_Active [1].SetActive (true);
			Police_Stars_Active [2].SetActive (true);
			Police_Stars_Active [3].SetActive (true);
			Police_Stars_Active [4].SetActive (true);
		}

		// Above 2, one police object spawns 60 units out on both x and z from the player; a player
		// at (10, 0, 5) gives (70, 0, 65).
		if (Death > 2) {
			if (!Once_inst) {
				Once_inst = true;
				Vector3 spawnPos = new Vector3 (Store_Player.transform.position.x + 60, Store_Player.transform.position.y, Store_Player.transform.position.z + 60);
				PoliceInstStore = Instantiate (Police_Catch_Prefab, spawnPos, Quaternion.identity) as GameObject;
			}
		}

		// Runs every frame, so the Sound preference overrides any other change to the music
		// source's enabled state; values other than 0 or 1 leave it as it is.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			Ref_Audio.GetComponent<AudioSource> ().enabled = true;
		} else if (PlayerPrefs.GetInt ("Sound") == 1) {
			Ref_Audio.GetComponent<AudioSource> ().enabled = false;
		}
	}


	/// <summary>
	/// The reset runs only while a chase is active, but the ad attempt at the end runs on every
	/// press.
	/// </summary>
	public void CanceL_PoliceChase ()
	{
		if (Death != 0) {
			Death = 0;
			Police_CancelButton.GetComponent<Animator> ().enabled = false;
			Police_Stars_Active [0].SetActive (false);
			Police_Stars_Active [1].SetActive (false);
			Police_Stars_Active [2].SetActive (false);
			Police_Stars_Active [3].SetActive (false);
			Police_Stars_Active [4].SetActive (false);
			if (PoliceInstStore != null) {
				PoliceInstStore.GetComponent<Catch_Player> ().enabled = false;
				Invoke ("Destroy", 5f);
			}
		}

		ShowAd ();
	}

	/// <summary>
	/// Shares its name with Object.Destroy; the argument selects the engine overload. Clearing
	/// Once_inst lets a later Death above 2 spawn a new police object.
	/// </summary>
	void Destroy ()
	{
		Destroy (PoliceInstStore.gameObject);
		Once_inst = false;
	}

	void ShowAd ()
	{
		if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
			Object.Instantiate (Ads_prefab);
		}
	}

	/// <summary>
	/// Saving Rated as 1 keeps Start from scheduling the popup in later sessions.
	/// </summary>
	public void Rate ()
	{
		Time.timeScale = 1;
		RatePopUp.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.priberia.scsv");
		PlayerPrefs.SetInt ("Rated", 1);
	}

	public void Back ()
	{
		Time.timeScale = 1;
		RatePopUp.SetActive (false);
		Invoke ("RatePop", 40f);
	}

	/// <summary>
	/// A timeScale of 0 also holds back scaled-time Invokes, such as the ad timer, until Rate or
	/// Back restores it to 1.
	/// </summary>
	void RatePop ()
	{
		Time.timeScale = 0;
		RatePopUp.SetActive (true);
	}

	void Advirtisement ()
	{
		// While any of MainScriptForAl's Mission1 to Mission15 flags is set, no ad spawns and the
		// check is only retried 120 seconds later. With none set, an ad spawns and the same retry
		// is queued. Once RemoveAdds is nonzero, no retry is queued and the loop stops.
		if (!GetComponent<MainScriptForAl> ().Mission1) {
			if (!GetComponent<MainScriptForAl> ().Mission2) {
				if (!GetComponent<MainScriptForAl> ().Mission3) {
					if (!GetComponent<MainScriptForAl> ().Mission4) {
						if (!GetComponent<MainScriptForAl> ().Mission5) {
							if (!GetComponent<MainScriptForAl> ().Mission6) {
								if (!GetComponent<MainScriptForAl> ().Mission7) {
									if (!GetComponent<MainScriptForAl> ().Mission8) {
										if (!GetComponent<MainScriptForAl> ().Mission9) {
											if (!GetComponent<MainScriptForAl> ().Mission10) {
												if (!GetComponent<MainScriptForAl> ().Mission11) {
													if (!GetComponent<MainScriptForAl> ().Mission12) {
														if (!GetComponent<MainScriptForAl> ().Mission13) {
															if (!GetComponent<MainScriptForAl> ().Mission14) {
																if (!GetComponent<MainScriptForAl> ().Mission15) {
																	if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
																		Object.Instantiate (Ads_prefab);
																		Invoke ("Advirtisement", 120f);
																	}


																} else {
																	if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
																		Invoke ("Advirtisement", 120f);
																	}
																}
															} else {
																if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
																	Invoke ("Advirtisement", 120f);
																}
															}
														} else {
															if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
																Invoke ("Advirtisement", 120f);
															}
														}
													} else {
														if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
															Invoke ("Advirtisement", 120f);
														}
													}
												} else {
													if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
														Invoke ("Advirtisement", 120f);
													}
												}
											} else {
												if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
													Invoke ("Advirtisement", 120f);
												}
											}
										} else {
											if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
												Invoke ("Advirtisement", 120f);
											}
										}
									} else {
										if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
											Invoke ("Advirtisement", 120f);
										}
									}
								} else {
									if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
										Invoke ("Advirtisement", 120f);
									}
								}
							} else {
								if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
									Invoke ("Advirtisement", 120f);
								}
							}
						} else {
							if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
								Invoke ("Advirtisement", 120f);
							}
						}
					} else {
						if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
							Invoke ("Advirtisement", 120f);
						}
					}
				} else {
					if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
						Invoke ("Advirtisement", 120f);
					}
				}
			} else {
				if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
					Invoke ("Advirtisement", 120f);
				}
			}
		} else {
			if (PlayerPrefs.GetInt ("RemoveAdds") == 0) {
				Invoke ("Advirtisement", 120f);
			}
		}
	}
}
