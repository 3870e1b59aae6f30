/*
 * Each Awake steps a static counter shared by all instances and starts a request for textureurl
 * that waits until it finishes. Clicking the object's collider opens gameurl.
 */
using UnityEngine;
using System.Collections;

public class SpriteButtonLeftPos3 : MonoBehaviour
{
	public string url="http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
	// replace with your URL
	public string textureurl;
	
	public string gameurl;
	
	public static int i;
	
	void Awake(){

		// The counter cycles 0, 1, 2, 3 and back to 0, so the fourth instance to wake up wraps it
		// to 0.
		if (i == 0) {

			i = 1;
		} else
		if (i == 1) {

			i = 2;
		} else if (i == 2) {

			i = 3;
		} else if (i == 3) {

			i = 0;
		}

		StartCoroutine ("SoFast");
	}

	
	IEnumerator SoFast()
	{

		WWW www = new WWW(textureurl);
		
		// Wait for download to complete
		yield return www;
	}

	void OnMouseDown() {

		urlredirect ();
	}

	
	public void urlredirect()
	{
	
		Application.OpenURL (gameurl); 
		
		
	}

	

	
}
