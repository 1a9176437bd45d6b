/*
 * Runs a five-step daily login reward through PlayerPrefs keys. Start compares today's UTC date
 * with the saved Month and Day, and when a new day has begun it shows only the sprite pair for the
 * next step. It then advances the Claim_Day1 counter and saves the new date. Claim_Amount runs
 * when a claim button is pressed: it adds coins based on the button's name and swaps the reward
 * panel for the non-reward panel. Daily_Bonus_OnOff reads the same Month and Day keys to pick
 * which panel to show.
 */
using UnityEngine;
using System;

public class Daily_Reward : MonoBehaviour {

	string date_String;
	DateTime old_Month;
	DateTime New_Month;

	DateTime olddate;
	DateTime newdate;
	DateTime StartTime;
	public GameObject[] Claim_Anount_Gob;
	public GameObject[] claim_Button;
	public GameObject Non_Rewared;
	public GameObject Rewards;
	
	/// <summary>
	/// Claim_Anount_Gob and claim_Button must each hold at least five objects, and each object
	/// needs a UISprite, because the code indexes 0 through 4 directly.
	/// </summary>
	void Start()
	{
		// A Time value of 0 marks the first run. It saves today's date, shows step 0 and sets the
		// counter to 1. The checks below then see the same month and a day difference of 0, so
		// nothing more happens on that run.
		if(PlayerPrefs.GetInt("Time") == 0)
		{

			PlayerPrefs.SetInt("Time",1);
			print(System.DateTime.UtcNow);


			 olddate = System.DateTime.UtcNow;
			PlayerPrefs.SetInt("Month",olddate.Month);
			PlayerPrefs.SetInt("Day",olddate.Day);
			print("TakeReward");
			for (int i = 0; i < Claim_Anount_Gob.Length; i++) {
				Claim_Anount_Gob[i].GetComponent<UISprite>().enabled = false;
			}
			for (int i = 0; i < claim_Button.Length; i++) {
				claim_Button[i].GetComponent<UISprite>().enabled = false;
				
				
			}
			Claim_Anount_Gob[0].GetComponent<UISprite>().enabled = true;
			claim_Button[0].GetComponent<UISprite>().enabled = true;
			PlayerPrefs.SetInt("Claim_Day1",1);
		}
		 newdate = System.DateTime.UtcNow;
		
		// The day gap is only measured inside the same month; a month change goes to the else
		// branch, which advances the counter whatever the gap.
		if(PlayerPrefs.GetInt("Month") == newdate.Month)
		{
			
			// Example: saved Day 3 and today the 5th of the same month gives 5 - 3 = 2, which is
			// at least 1, so the next step unlocks. A difference of 0 or less leaves every sprite
			// as it was.
			if ( newdate.Day - PlayerPrefs.GetInt("Day") >= 1)
			{
				// Every sprite is hidden first, so at most one step's pair is visible afterwards.
				for (int i = 0; i < Claim_Anount_Gob.Length; i++) {
					Claim_Anount_Gob[i].GetComponent<UISprite>().enabled = false;
				}
				for (int i = 0; i < claim_Button.Length; i++) {
					claim_Button[i].GetComponent<UISprite>().enabled = false;
					
					
				}
				
				// The counter picks the step to show and is then moved one step on: a value of n
				// shows index n and stores n + 1. At 5, no branch matches, so all sprites stay
				// hidden.
				if(PlayerPrefs.GetInt("Claim_Day1") == 0)
				{
					Claim_Anount_Gob[0].GetComponent<UISprite>().enabled = true;
					claim_Button[0].GetComponent<UISprite>().enabled = true;
					PlayerPrefs.SetInt("Claim_Day1",1);
					
				}
				else if(PlayerPrefs.GetInt("Claim_Day1") == 1)
				{
					Claim_Anount_Gob[1].GetComponent<UISprite>().enabled = true;
					claim_Button[1].GetComponent<UISprite>().enabled = true;
					PlayerPrefs.SetInt("Claim_Day1",2);
					
				}
				else if(PlayerPrefs.GetInt("Claim_Day1") == 2)
				{
					Claim_Anount_Gob[2].GetComponent<UISprite>().enabled = true;
					claim_Button[2].GetComponent<UISprite>().enabled = true;
					PlayerPrefs.SetInt("Claim_Day1",3);
					
				}
				else if(PlayerPrefs.GetInt("Claim_Day1") == 3)
				{
					Claim_Anount_Gob[3].GetComponent<UISprite>().enabled = true;
					claim_Button[3].GetComponent<UISprite>().enabled = true;
					PlayerPrefs.SetInt("Claim_Day1",4);
					
				}
				else if(PlayerPrefs.GetInt("Claim_Day1") == 4)
				{
					Claim_Anount_Gob[4].GetComponent<UISprite>().enabled = true;
					claim_Button[4].GetComponent<UISprite>().enabled = true;
					PlayerPrefs.SetInt("Claim_Day1",5);
					
				}
				
				// Saving today's Day makes a second start on the same day skip this block.
				PlayerPrefs.SetInt("Day", newdate.Day);
				
				
			}
			
		}
		
		else
		{
			
			// A different month re-saves both Month and Day, then runs the same hide-and-advance
			// ladder as the same-month path.
			PlayerPrefs.SetInt("Month",newdate.Month);
			PlayerPrefs.SetInt("Day",newdate.Day);
			print("Takereward");
			for (int i = 0; i < Claim_Anount_Gob.Length; i++) {
				Claim_Anount_Gob[i].GetComponent<UISprite>().enabled = false;
			}
			for (int i = 0; i < claim_Button.Length; i++) {
				claim_Button[i].GetComponent<UISprite>().enabled = false;
				
				
			}
			
			if(PlayerPrefs.GetInt("Claim_Day1") == 0)
			{
				Claim_Anount_Gob[0].GetComponent<UISprite>().enabled = true;
				claim_Button[0].GetComponent<UISprite>().enabled = true;
				PlayerPrefs.SetInt("Claim_Day1",1);
				
			}
			else if(PlayerPrefs.GetInt("Claim_Day1") == 1)
			{
				Claim_Anount_Gob[1].GetComponent<UISprite>().enabled = true;
				claim_Button[1].GetComponent<UISprite>().enabled = true;
				PlayerPrefs.SetInt("Claim_Day1",2);
				
			}
			else if(PlayerPrefs.GetInt("Claim_Day1") == 2)
			{
				Claim_Anount_Gob[2].GetComponent<UISprite>().enabled = true;
				claim_Button[2].GetComponent<UISprite>().enabled = true;
				PlayerPrefs.SetInt("Claim_Day1",3);
				
			}
			else if(PlayerPrefs.GetInt("Claim_Day1") == 3)
			{
				Claim_Anount_Gob[3].GetComponent<UISprite>().enabled = true;
				claim_Button[3].GetComponent<UISprite>().enabled = true;
				PlayerPrefs.SetInt("Claim_Day1",4);
				
			}
			else if(PlayerPrefs.GetInt("Claim_Day1") == 4)
			{
				Claim_Anount_Gob[4].GetComponent<UISprite>().enabled = true;
				claim_Button[4].GetComponent<UISprite>().enabled = true;
				PlayerPrefs.SetInt("Claim_Day1",5);
				
			}
			
		}
		
		
	}

	
	/// <summary>
	/// Button names "1" to "5" add 100 times that number to TotalCoins, so "3" adds 300. Any other
	/// name adds nothing, but the panels are still swapped.
	/// </summary>
	public void Claim_Amount(GameObject button)
	{

		if (button.name == "1") {
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+100);
		}
		else if (button.name == "2") {
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+200);
		}
		else if (button.name == "3") {
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+300);
		}
		else if (button.name == "4") {
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+400);
		}
		else if (button.name == "5") {
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")+500);
		}

		Non_Rewared.SetActive (true);
		Rewards.SetActive (false);

	}
}
