/*
 * Shows the mission-complete panel when the stored CareerLevel is nonzero, and the mission-failed
 * panel when it is 0 or missing.
 */
using UnityEngine;

public class MissionResults : MonoBehaviour {
	public GameObject missioncomplete;
	public GameObject missionfailed;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("CareerLevel") ==0)
		{
			missioncomplete.SetActive(false);
			missionfailed.SetActive(true);
		}
		else
		{
			missioncomplete.SetActive(true);
			missionfailed.SetActive(false);
		}
	}
	
}
