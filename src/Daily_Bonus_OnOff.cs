/*
 * Shows the non-reward panel when the saved Month and Day, which Daily_Reward writes, match
 * today's UTC date; otherwise it shows the reward panel, and both start hidden.
 */
using UnityEngine;
using System;

public class Daily_Bonus_OnOff : MonoBehaviour {
	public GameObject reward;
	public GameObject nonreward;

	void Start()
	{
		reward.SetActive(false);
		nonreward.SetActive(false);

		DateTime  dateTime = DateTime.UtcNow;


			if ( PlayerPrefs.GetInt("Month") == dateTime.Month && dateTime.Day == PlayerPrefs.GetInt("Day"))
			{
			reward.SetActive(false);
			nonreward.SetActive(true);
			}
			else
			{
			reward.SetActive(true);
			nonreward.SetActive(false);
			}
		
	
	}
}
