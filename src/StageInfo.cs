using UnityEngine;

/// <summary>
/// Stage picker button; its saved value chooses the road set in RoadController.
/// </summary>
public class StageInfo : MonoBehaviour {
	public GameObject glow;
	public int ModeNumber;
	public static int selectedno;
	bool  glowstate = false;
	// Use this for initialization
	void Start () {
		glow.SetActive(false);
	}
	
	// Update is called once per frame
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
		PlayerPrefs.SetInt("stagemode",selectedno);
		
		
	}
}
