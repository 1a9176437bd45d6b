/*
 * Enables one-way traffic when trafficmode is 0 and two-way traffic otherwise, but disables both
 * in gamemode 2. A missing key reads as 0, so one-way traffic is the default.
 */
using UnityEngine;

public class TrafficScript : MonoBehaviour {
	public GameObject onewayTraffic;
	public GameObject twowaytraffic;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("gamemode") != 2)
		{
			if(PlayerPrefs.GetInt("trafficmode") ==0)
			{
				onewayTraffic.SetActive(true);
				twowaytraffic.SetActive(false);
			}
			else
			{
				onewayTraffic.SetActive(false);
				twowaytraffic.SetActive(true);
			}
		}
		else
		{
			onewayTraffic.SetActive(false);
			twowaytraffic.SetActive(false);
		}
	}
	
}
