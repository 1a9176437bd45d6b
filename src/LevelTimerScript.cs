/*
 * Sets up and judges one career level. Start reads LevelSelected and sets the goal distance,
 * overtake count and time limit, chooses which of the three goals apply, and saves the stage,
 * traffic and sky choices plus the reward for later scenes. Update counts the clock down and sets
 * one flag per goal each frame. When all three hold, it records a win, unlocks the next level if
 * this was the newest one and loads LevelResults after a second. An expired clock records a loss
 * instead.
 */
using UnityEngine;

public class LevelTimerScript : MonoBehaviour
{
	/// <summary>
	/// Reward per level, indexed by LevelSelected, so it needs at least 20 entries set in the
	/// Inspector.
	/// </summary>
	public int []rewardedcash;
		public UILabel texttime;
		/// <summary>
		/// seconds and minutes hold the remaining time. miliseconds counts down from 100 and drives
		/// each one-second tick.
		/// </summary>
		public float seconds;
		public float miliseconds;
		/// <summary>
		/// The default of 5 minutes applies only to levels that do not set minutes. All of those
		/// have specialcase false, so their clock is hidden.
		/// </summary>
		public float minutes = 5;
		
		public bool minutestimer = false;
		public bool distancemeter = false;
		public bool overtakemeter = false;
		
		public bool specialcase; // less time limit
		public bool specialdistancecase; // distance
		public bool specialovertakecase; // overtake
		
		public float RequiredDistance;
		public int RequiredOvertakes;
	
		void Start ()
		{	
			// CareerLevel starts as a loss (0), and checked starts at 0, so the unlock check in
			// Update can pass.
			PlayerPrefs.SetInt("CareerLevel",0);
			PlayerPrefs.SetInt("checked",0);
			
			int selectedlevel = PlayerPrefs.GetInt("LevelSelected");
			
			if (selectedlevel == 0)
			{
				// RequiredDistance is compared with the saved Distance. This level's label reads
				// 300 Mts for 0.3, so the unit is kilometres.
				RequiredDistance = 0.3f;
				// Each flag set true makes its goal count: specialcase shows the countdown and fails
				// the race when it runs out; false hides the clock and counts time as already met.
				specialcase = false;
				specialdistancecase = true;
				specialovertakecase = false;
				
				// LocationBikeDisplay uses stagemode, trafficmode and skyboxmode to pick which
				// array element to show, so each must stay below its array's length.
				PlayerPrefs.SetInt("stagemode" , 3);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
			}
			
			else if (selectedlevel == 1)
			{
				RequiredOvertakes = 5;
				specialcase = false;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 3);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
			}
			
			else if (selectedlevel == 2)
			{
				RequiredOvertakes = 15;
				specialcase = false;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 0);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
			}
			
			else if (selectedlevel == 3)
			{
				RequiredOvertakes = 20;
				minutes = 3;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 0);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 2);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 4)
			{
				RequiredDistance = 3f;
				minutes = 3;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 3);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 5)
			{
				RequiredDistance = 3f;
				minutes = 2;
				// A limit of 2:20 is stored as minutes 2 and seconds 20. Update counts seconds
				// down before it touches minutes.
				seconds = 20;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 0);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
			}
			
			else if (selectedlevel == 6)
			{
				RequiredOvertakes = 15;
				minutes = 1;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 3);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 7)
			{
				RequiredDistance = 3.5f;
				minutes = 3f;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 4);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
				
			} 
			
			else if (selectedlevel == 8)
			{
				// Level 8 has no clock, so it is won as soon as 2 km and 20 overtakes are both
				// reached, in any order.
				RequiredDistance = 2f;
				RequiredOvertakes = 20;
				specialcase = false;
				specialdistancecase = true;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 4);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 9)
			{
				RequiredOvertakes = 20;
				minutes = 2f;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 4);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
				
			}
			
			else if (selectedlevel == 10)
			{
				RequiredOvertakes = 10;
				// With minutes 0 and seconds 30, minutes turns negative about 30 seconds in, which
				// fails the level.
				minutes = 0;
				seconds = 30;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 4);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
				
			}
			
			else if (selectedlevel == 11)
			{
				RequiredDistance = 1.5f;
				minutes = 1;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 1);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 12)
			{
				RequiredOvertakes = 25;
				minutes = 1;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 1);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 13)
			{
				RequiredDistance = 3.5f;
				minutes = 2f;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 2);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 2);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 14)
			{
				RequiredDistance = 6f;
				minutes = 3;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 2);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 2);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 15)
			{
				RequiredDistance = 3f;
				RequiredOvertakes = 20;
				specialcase = false;
				specialdistancecase = true;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 3);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 0);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 16)
			{
				RequiredOvertakes = 20;
				minutes = 1;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 4);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
				
			}
			
			else if (selectedlevel == 17)
			{
				RequiredDistance = 1f;
				minutes = 0;
				seconds = 30;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 2);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 2);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 18)
			{
				RequiredOvertakes = 10;
				minutes = 0;
				seconds = 30;
				specialcase = true;
				specialdistancecase = false;
				specialovertakecase = true;
				
				PlayerPrefs.SetInt("stagemode" , 2);
				PlayerPrefs.SetInt("trafficmode" , 0);
				PlayerPrefs.SetInt("skyboxmode" , 2);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
			else if (selectedlevel == 19)
			{
				RequiredDistance = 2.5f;
				minutes = 1;
				specialcase = true;
				specialdistancecase = true;
				specialovertakecase = false;
				
				PlayerPrefs.SetInt("stagemode" , 0);
				PlayerPrefs.SetInt("trafficmode" , 1);
				PlayerPrefs.SetInt("skyboxmode" , 1);
				PlayerPrefs.SetInt("rewardedcash",rewardedcash[selectedlevel]);
				
			}
			
		}
	
		void Update ()
		{
				// Each time miliseconds reaches 0, one second is removed. At 0 seconds a minute is
				// borrowed and seconds becomes 59. Example: 1:00 becomes 0:59 on the next tick,
				// and 0:00 becomes -1:59, which the check below treats as time up.
				if (miliseconds <= 0) {
						if (seconds <= 0) {
								minutes--;
								seconds = 59;
						} else if (seconds >= 0) {
								seconds--;
						}
						miliseconds = 100;
				}
				// Subtracting deltaTime times 100 uses up the 100 units in one second of scaled
				// time, so a pause with timeScale 0 also stops the clock.
				miliseconds -= Time.deltaTime * 100;
		
		
				// With specialcase true, running out of time saves a loss and loads the results
				// after 1 s.
				if (specialcase == true) 
				{
					texttime.gameObject.SetActive(true);

					// minutes 0 still counts as time left; only the borrow that pushes it to -1
					// ends the race.
					if (minutes >= 0)
					{
							minutestimer = true;
					}
					else 
					{
							PlayerPrefs.SetInt("CareerLevel",0);
							Invoke("levelresults",1);
							texttime.text = "0:0";
							minutestimer = false;
					}
				}
				
				else 
				{
					texttime.gameObject.SetActive(false);
					minutestimer = true;
				}
		
				// The distance goal is checked only when specialdistancecase is true; when it is
				// false the distance check passes at once.
				if (specialdistancecase == true)
				{
					// Distance and OverTake are read from PlayerPrefs every frame.
					// LaneScript.OnTriggerEnter raises OverTake by one for each near overtake.
					if(PlayerPrefs.GetFloat("Distance") >= RequiredDistance)
					{
						distancemeter = true;
					}
				}
				else
				{
						distancemeter = true;
				}
		
		
				// The overtake goal is checked only when specialovertakecase is true; when it is
				// false the overtake check passes at once.
				if (specialovertakecase == true)
				{
					if (PlayerPrefs.GetInt("OverTake") >= RequiredOvertakes)
					{
						overtakemeter = true;
					}
				}
				else 
				{
					overtakemeter = true;
				}
			
				
				// Only minutestimer is ever set back to false, so a distance or overtake goal
				// stays met for the rest of the race once reached.
				if (minutestimer == true && distancemeter == true && overtakemeter == true ) 
		{
			// Levellock holds the highest unlocked level and advances only when the level won is
			// that newest one. Example: Levellock 4 while playing level 4 becomes 5, but replaying
			// level 2 leaves it unchanged.
			if (PlayerPrefs.GetInt("checked") == 0 && PlayerPrefs.GetInt("LevelSelected") == PlayerPrefs.GetInt("Levellock"))
			{
				PlayerPrefs.SetInt("Levellock",PlayerPrefs.GetInt("Levellock")+1);
			}
			// CareerLevel 1 marks a win for the results scene.
			PlayerPrefs.SetInt("CareerLevel",1);
			Invoke("levelresults",1);
		} 
				
				else if (minutestimer == true)
				{
						// The label shows raw numbers, so 2 minutes 5 seconds appears as 2:5.
						texttime.text = string.Format ("{0}:{1}", minutes, seconds);
				}
		}
		
		
		void levelresults ()
		{
				Application.LoadLevel ("LevelResults");
		}
}
