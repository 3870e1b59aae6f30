/*
 * Shows a daily reward panel at most once per calendar day, keeping its state in PlayerPrefs
 * between launches. Start runs a first-launch setup, then compares today's UTC month and day with
 * the stored ones. When a new day or month has begun, it hides every claim button, shows the panel
 * and reveals the one button whose index is saved under "Claim_Day1". It then advances that index
 * from 0 through 7 and back to 0, so claim_Button needs at least eight entries for the last step.
 */
using UnityEngine;
using System;


public class Daily_Reward : MonoBehaviour {



	String date_String;
	private System.DateTime old_Month;
	private System.DateTime New_Month;
	private System.DateTime olddate;
	private System.DateTime newdate; 
	System.DateTime StartTime;



	public GameObject[] claim_Button;
	public GameObject DailyReward_ui;
	// Use this for initialization
	void Start () {




		// PlayerPrefs.GetInt returns 0 for a missing key, so this branch runs only on the first
		// launch; it saves today's day, so the check below does not show a second reward the same
		// day.
		if(PlayerPrefs.GetInt ("Time") == 0) 
		 {				
			PlayerPrefs.SetInt ("Time", 1);
			
			print (System.DateTime.UtcNow);
			olddate = System.DateTime.UtcNow;
			
			PlayerPrefs.SetInt ("Month",olddate.Month);
			PlayerPrefs.SetInt ("Day",olddate.Day);
			print("TakeReward");
			
			
				for(int i=0; i<claim_Button.Length;i++)
				{
				claim_Button[i].SetActive(false);
				}
				claim_Button[0].SetActive(true);
			
			DailyReward_ui.SetActive(true);
			PlayerPrefs.SetInt ("Claim_Day1",1);
		}
		
		
		
		newdate    = System.DateTime.UtcNow;
		
		
		
		if(PlayerPrefs.GetInt ("Month") == newdate.Month)
		{
			
			
			// Example: stored day 3 and today 5 gives 2, so the panel opens; a second launch on
			// the same day gives 0 and nothing changes.
			if((newdate.Day - PlayerPrefs.GetInt("Day")) >= 1) 
			{
			
			   
				for(int i=0; i<claim_Button.Length;i++)
				{
					claim_Button[i].SetActive(false);
				}
				DailyReward_ui.SetActive(true);
			
			
			
			
				// Each branch reveals button N and stores N+1, so the next qualifying day shows
				// the following button; value 7 wraps back to 0.
				if(PlayerPrefs.GetInt ("Claim_Day1")==0)
				{
				claim_Button[0].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",1);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==1)
				{
					
				claim_Button[1].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",2);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==2)
				{
				claim_Button[2].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",3);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==3)
				{
				claim_Button[3].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",4);
				}
				else  if(PlayerPrefs.GetInt ("Claim_Day1")==4)
				{
				claim_Button[4].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",5);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==5)
				{
				claim_Button[5].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",6);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==6)
				{
				claim_Button[6].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",7);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==7)
				{
				claim_Button[7].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",0);
				}
				
				PlayerPrefs.SetInt ("Day",newdate.Day);
				print("TakeReward");
			
			}
		}
		
		else
			{
			// A different month always counts as a new day whatever the day numbers, so no day
			// difference is checked here.
			PlayerPrefs.SetInt ("Month",newdate.Month);
			PlayerPrefs.SetInt ("Day",newdate.Day);
			print ("Takereward");
			
			for(int i=0; i<claim_Button.Length;i++)
				{
					claim_Button[i].SetActive(false);
				}
				DailyReward_ui.SetActive(true);
			
			
			
			
				if(PlayerPrefs.GetInt ("Claim_Day1")==0)
				{
				claim_Button[0].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",1);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==1)
				{
					
				claim_Button[1].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",2);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==2)
				{
				claim_Button[2].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",3);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==3)
				{
				claim_Button[3].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",4);
				}
				else  if(PlayerPrefs.GetInt ("Claim_Day1")==4)
				{
				claim_Button[4].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",5);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==5)
				{
				claim_Button[5].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",6);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==6)
				{
				claim_Button[6].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",7);
				}
				else if(PlayerPrefs.GetInt ("Claim_Day1")==7)
				{
				claim_Button[7].SetActive(true);
				PlayerPrefs.SetInt ("Claim_Day1",0);
				}
				
				

			}
		
			}
		
		
		
	
	
	 public void Claim_Amount (GameObject buttonName)
	{
		
		
		
		
		
		
		
		
    }
}
