/*
 * Counts down the time-trial clock, starting at TimeTrailTime plus 5 minutes. Once the minutes go
 * negative, it shows 0:0 and loads LevelResults, adding 5 to TimeTrailTime for the next run.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
	public UILabel texttime;
	public float seconds;
	public float miliseconds;
	public float minutes=5;
	// Use this for initialization
	void Start () {
		minutes=PlayerPrefs.GetInt("TimeTrailTime")+5;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(miliseconds <=0)
		{
			if(seconds<=0)
			{
				minutes = minutes - 1;
				seconds = 59;
			}
			else if (seconds >= 0)
			{
				seconds = seconds -1;
			}
			miliseconds = 100;
		}
		
		// miliseconds falls from 100 at 100 units a second, so seconds drops by one about once a
		// second.
		miliseconds = miliseconds - (Time.deltaTime*100);
		if(minutes<0)
		{
			texttime.text = "0:0";
			Invoke("levelresults",1f);
		}
		else
		{
			texttime.text = string.Format("{0}:{1}", minutes, seconds );
		}





	}
	void levelresults()
	{
		PlayerPrefs.SetInt("TimeTrailTime",PlayerPrefs.GetInt("TimeTrailTime")+5);
		Application.LoadLevel("LevelResults");
	}
}
