/*
 * Menu handlers: career play saves game mode 3 and the selected level, then loads GamePlay, and
 * back loads MainMenu.
 */
using UnityEngine;

public class CareerMode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	
	public void PlayCareerMode()
	{
		PlayerPrefs.SetInt("gamemode", 3);
		PlayerPrefs.SetInt("LevelSelected", LevelsInfo.selected);
		Application.LoadLevel("GamePlay");
	}
	
	public void back()
	{
		Application.LoadLevel("MainMenu");
	}
}
