/*
 * Reads gamemode once at Start to switch gameplay parts on or off. Mode 1 shows the timer label
 * and enables TimerScript. Mode 3, which CareerMode saves, shows only the level controller. Modes
 * 0 and 2 hide both. Any other value leaves them unchanged.
 */
using UnityEngine;

public class GameModeController : MonoBehaviour {

	public GameObject Timerobjectlabel;

	public GameObject Levelcontroller;

	void Start(){
		if(PlayerPrefs.GetInt("gamemode") == 0)
		{
			Levelcontroller.SetActive(false);
			Timerobjectlabel.SetActive(false);
			// TimerScript must be on this same GameObject, or GetComponent returns null here.
			GetComponent<TimerScript>().enabled = false;
		}
		else if(PlayerPrefs.GetInt("gamemode") == 1)
		{
			Levelcontroller.SetActive(false);
			Timerobjectlabel.SetActive(true);
			GetComponent<TimerScript>().enabled = true;
		}
		
		else if(PlayerPrefs.GetInt("gamemode") == 2)
		{
			Levelcontroller.SetActive(false);
			Timerobjectlabel.SetActive(false);
			GetComponent<TimerScript>().enabled = false;
		}
		else if(PlayerPrefs.GetInt("gamemode") == 3)
		{
			Levelcontroller.SetActive(true);
			Timerobjectlabel.SetActive(false);
			GetComponent<TimerScript>().enabled = false;
		}
	}

}
