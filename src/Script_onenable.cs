/*
 * Shows one giftbox entry at a time and advances to the next every 0.3 seconds, looping without
 * end. Each enable cancels the pending step and shows entry 0 again.
 */
using UnityEngine;

public class Script_onenable : MonoBehaviour 
{
	int Box_Index;
	public GameObject[] giftbox;

	void OnEnable () 
	{
		CancelInvoke ();

		for (int i = 0; i < giftbox.Length; i++) 
		{
			giftbox [i].SetActive (false);
		}

		giftbox [0].SetActive (true);

		Invoke ("Next",0.3f);
	}

	void Next()
	{
		// The index wraps after 7, so giftbox needs at least eight entries. Box_Index is not reset
		// in OnEnable, so after a re-enable the next step continues from the previous position.
		if (Box_Index == 7) 
		{
			Box_Index = 0;
		}
		else
		{
			Box_Index++;
		}
		for (int i = 0; i < giftbox.Length; i++) 
		{
			giftbox [i].SetActive (false);
		}

		giftbox [Box_Index].SetActive (true);
		Invoke ("Next",0.3f);
	}
	
}
