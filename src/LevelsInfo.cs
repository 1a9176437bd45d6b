/*
 * One level button. Awake hides the lock when mi_LevelNo is at most the saved Levellock,
 * LevelSelect sets the shared static selected, and Update lights the glow while selected matches
 * this button.
 */
using UnityEngine;

public class LevelsInfo : MonoBehaviour 
{
	public int mi_LevelNo;
	public GameObject glowSprite;
	public static int selected;
	public GameObject lockImage;
	
	
	void Awake ()
	{
		if (mi_LevelNo <= PlayerPrefs.GetInt ("Levellock"))
		{
			lockImage.SetActive (false);
		}
		else 
		{
			
			lockImage.SetActive (true);
		}
	}
	
	void Update () 
	{
		
		if (selected == mi_LevelNo) 
		{
			glowSprite.SetActive (true);
		} 
		else
			glowSprite.SetActive (false);
		
	}
	
	public void LevelSelect () 
	{
		selected = mi_LevelNo;
	}
}
