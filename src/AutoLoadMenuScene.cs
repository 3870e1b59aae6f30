/*
 * Resets two popup flags and counts scene starts in "SceneLoadCount" (1 the first time, plus one
 * on each later start). After 12 seconds of scaled time it loads "MenuPage".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class AutoLoadMenuScene : MonoBehaviour {

	void Start () {
		PlayerPrefs.SetInt ("SharkLevelPopup", 0);
		PlayerPrefs.SetInt ("RatePopup", 0);

		if (!PlayerPrefs.HasKey ("SceneLoadCount")) {
			PlayerPrefs.SetInt ("SceneLoadCount", 1);
		} else if (PlayerPrefs.HasKey ("SceneLoadCount")) {
			PlayerPrefs.SetInt ("SceneLoadCount",PlayerPrefs.GetInt ("SceneLoadCount") + 1);
		}



		StartCoroutine (LoadMenuScene (12f));
	}


	IEnumerator LoadMenuScene(float waitTime){
		yield return new WaitForSeconds (waitTime);
		SceneManager.LoadScene ("MenuPage");
	}
}
