using UnityEngine;

/// <summary>
/// Traffic picker button; 0 means one-way traffic and any other value means two-way.
/// </summary>
public class TrafficInfo : MonoBehaviour {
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
		PlayerPrefs.SetInt("trafficmode",selectedno);
		
		
	}
}
