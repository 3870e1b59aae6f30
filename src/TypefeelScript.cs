/*
 * Shows the background panel, then after 0.3 seconds clears the text and types Message one
 * character at a time, with a 0.035 second pause plus one frame per letter.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TypefeelScript : MonoBehaviour
{
	public string Message;
	public GameObject Ok_Button;
	public GameObject Bg_PrintScreen;
	public Text Display_text;
	int Typed_Count;
	
	void Start ()
	{
		Bg_PrintScreen.SetActive (true);
		Invoke ("Wait", 0.3f);


	}
	
	IEnumerator TypeText ()
	{
		
		foreach (char letter in Message.ToCharArray()) {
			Display_text.text += letter;
			yield return 0;
			yield return new WaitForSeconds (0.035f);
			Typed_Count += 1;
			int LenghOfMessage = Message.ToCharArray ().Length;
			// The OK button appears only when the count reaches the message length, so an empty
			// Message never shows it.
			if (LenghOfMessage == Typed_Count) {
				Ok_Button.SetActive (true);

			}
         
		}
		

	}

	void Wait ()
	{
		Display_text.text = string.Empty;

		StartCoroutine (TypeText ());
	}
	
}
