/*
 * Shows the reward and goal text for the highlighted career level, using the shared
 * LevelsInfo.selected index that level buttons change. Start seeds it from the saved LevelSelected
 * value, and Update rewrites both labels every frame, so a new selection appears at once.
 */
using UnityEngine;

public class LabelScript : MonoBehaviour 
{
	public UILabel text; 
	public UILabel text1;
	
	void Start () 
	{
		// Seeding here highlights the last chosen level on entry, and LevelsInfo.LevelSelect
		// overwrites it when a button is pressed.
		LevelsInfo.selected = PlayerPrefs.GetInt ("LevelSelected");
	}
	
	void Update () 
	{
		// These texts mirror the goals that LevelTimerScript.Start sets for the same level number;
		// for example, 300 Mts matches RequiredDistance 0.3. Editing a goal there needs a matching
		// edit here. Indexes outside 0 to 19 leave the labels unchanged.
		if (LevelsInfo.selected == 0) 
		{
			text.text = "250$";
			text1.text = "Travel 300 Mts";
		} 

		else if (LevelsInfo.selected == 1)
		{
			text.text = "250$";
			text1.text = "Perform 5 Near Overtakes";
		}	

		else if (LevelsInfo.selected == 2)
		{
			text.text = "250$";
			text1.text = "Perform 15 Near Overtakes";
		}	

		else if (LevelsInfo.selected == 3)
		{
			text.text = "250$";
			text1.text = "Perform 20 Near Overtakes in 3 Mins";
		}	

		else if (LevelsInfo.selected == 4)
		{
			text.text = "250$";
			text1.text = "Travel 3 Kms in 3 Mins";
		}
		
		else if (LevelsInfo.selected == 5)
		{
			// Reward amounts here are display text only. The value saved as rewardedcash comes
			// from LevelTimerScript's rewardedcash array.
			text.text = "1300$";
			text1.text = "Travel 3 Kms in 2:20 Mins";
		}
		
		else if (LevelsInfo.selected == 6)
		{
			text.text = "1400$";
			text1.text = "Perform 15 Near Overtakes in 1 Min";
		}
		
		else if (LevelsInfo.selected == 7)
		{
			text.text = "2300$";
			text1.text = "Travel 3.5 Kms in 3 Mins";
		}
		
		else if (LevelsInfo.selected == 8)
		{
			text.text = "2500$";
			text1.text = "Perform 20 Near Overtakes within 2 Kms";
		}
		
		else if (LevelsInfo.selected == 9)
		{
			text.text = "2500$";
			text1.text = "Perform 20 Near Overtakes in 2 Min";
		}
		
		else if (LevelsInfo.selected == 10)
		{
			text.text = "4000$";
			text1.text = "Perform 10 Near Overtakes in 30 Sec";
		}
		
		else if (LevelsInfo.selected == 11)
		{
			text.text = "4000$";
			text1.text = "Travel 1.5 Kms in 1 Mins";
		}
		
		else if (LevelsInfo.selected == 12)
		{
			text.text = "4000$";
			text1.text = "Perform 25 Near Overtakes in 1 Min";
		}
		
		else if (LevelsInfo.selected == 13)
		{
			text.text = "5000$";
			text1.text = "Travel 3.5 Kms in 2 Mins";
		}
	
		else if (LevelsInfo.selected == 14)
		{
			text.text = "5000$";
			text1.text = "Travel 6 Kms in 3 Mins";
		}
		
		else if (LevelsInfo.selected == 15)
		{
			text.text = "5000$";
			text1.text = "Perform 20 Near Overtakes within 3 Kms";
		}
		
		else if (LevelsInfo.selected == 16)
		{
			text.text = "5000$";
			text1.text = "Perform 20 Near Overtakes in 1 Min";
		}
		
		else if (LevelsInfo.selected == 17)
		{
			text.text = "8000$";
			text1.text = "Travel 1 Kms in 30 Sec";
		}
		
		else if (LevelsInfo.selected == 18)
		{
			text.text = "8000$";
			text1.text = "Perform 10 Near Overtakes in 30 Sec";
		}
		
		else if (LevelsInfo.selected == 19)
		{
			text.text = "8000$";
			text1.text = "Travel 2.5 Kms in 1 Min";
		}

	}
} 
