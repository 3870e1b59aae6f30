using UnityEngine;

public class Script_onenable : MonoBehaviour 
{
	int k;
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
		if (k == 7) 
		{
			k = 0;
		}
		else
		{
			k++;
		}
		for (int i = 0; i < giftbox.Length; i++) 
		{
			giftbox [i].SetActive (false);
		}

		giftbox [k].SetActive (true);
		Invoke ("Next",0.3f);
	}
	
}
