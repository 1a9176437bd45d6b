/*
 * Acts as a selectable mode button: a click stores its ModeNumber in the shared static and in
 * gamemode, and each instance glows while its number matches.
 */
using UnityEngine;

public class ModeInfo : MonoBehaviour {
	public GameObject glow;
	public int ModeNumber;
	public static int selectedno;
	bool  glowstate = false;
	
	void Start () {
		glow.SetActive(false);
	}
	
	
	void Update () {
		if(ModeNumber==selectedno)
		{
			glow.SetActive(true);
		}
		else
		{
			glow.SetActive(false);
		}
	
	}
	
    public void modeselection()
	{
		selectedno = ModeNumber;
		PlayerPrefs.SetInt("gamemode",selectedno);
		
		
	}
	
}
