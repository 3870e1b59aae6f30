/*
 * enable activates tittle and the first child of gob; Disableman deactivates gob itself.
 */
using UnityEngine;

public class Script_ : MonoBehaviour 
{
	public GameObject tittle;
	public GameObject gob;
	public void enable()
	{
		gob.transform.GetChild (0).transform.gameObject.SetActive (true);
		tittle.SetActive (true);
	}
	public void Disableman()
	{
		gob.SetActive (false);
	}

}
