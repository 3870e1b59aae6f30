/*
 * Saves levelnum under the Mission preference key, then loads the Loading scene.
 */
using UnityEngine;

public class PlayMissions : MonoBehaviour
{
	public int levelnum;

	public void Play_Mission ()
	{
		PlayerPrefs.SetInt ("Mission", levelnum);
		Application.LoadLevel ("Loading");
	}

}
