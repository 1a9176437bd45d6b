/*
 * Extends the track. Start shows only the selected bike and resets the roadno offset. Each
 * createroad call advances roadno by 600 and spawns a random segment for the stored stagemode at
 * that x position. Stage 0 uses Villageroads, 1 uses desertblocks, 2 uses roads, 3 uses
 * cityblocks, 4 uses M8 and 5 uses Test; any other stagemode spawns nothing. RoadDestroyScript
 * calls createroad when the player enters its trigger.
 */
using UnityEngine;

public class RoadController : MonoBehaviour {
	
	public GameObject[] roads;
	public GameObject[] cityblocks;
	public GameObject[] desertblocks;
	public GameObject[] Villageroads;
	public GameObject[] M8;
	public GameObject[] Test;
	public GameObject[] bikes;
	// Use this for initialization
	void Start () {
		// Time.timeScale keeps its value across scene loads, so it is set back to normal speed
		// here.
		Time.timeScale = 1;
		for(int i =0; i<bikes.Length; i++)
		{
			
			bikes[i].SetActive(false);
		}
		bikes[PlayerPrefs.GetInt("SelectedBike")].SetActive(true);
		PlayerPrefs.SetInt("roadno",0);
	}
	
	public void createroad()
	{
		
		
		if(PlayerPrefs.GetInt("stagemode")==3)
		{
		PlayerPrefs.SetInt("roadno",(PlayerPrefs.GetInt("roadno")+600));
		// Random.RandomRange with int arguments excludes the maximum, so this picks index 0 to 2.
		// The first segment lands at x 600 and the next at 1200.
		Instantiate(cityblocks[Random.RandomRange(0,3)], new Vector3(PlayerPrefs.GetInt("roadno"),0,0), Quaternion.identity);
		}
		else if(PlayerPrefs.GetInt("stagemode")==2)
		{
			PlayerPrefs.SetInt("roadno",(PlayerPrefs.GetInt("roadno")+600));
			Instantiate(roads[Random.RandomRange(0,6)], new Vector3(PlayerPrefs.GetInt("roadno"),0,0), Quaternion.identity);
		}
		else if(PlayerPrefs.GetInt("stagemode")==1)
		{
			PlayerPrefs.SetInt("roadno",(PlayerPrefs.GetInt("roadno")+600));
			Instantiate(desertblocks[Random.RandomRange(0,3)], new Vector3(PlayerPrefs.GetInt("roadno"),0,0), Quaternion.identity);
		}

		else if(PlayerPrefs.GetInt("stagemode")==0)
		{
			PlayerPrefs.SetInt("roadno",(PlayerPrefs.GetInt("roadno")+600));
			Instantiate(Villageroads[Random.RandomRange(0,6)], new Vector3(PlayerPrefs.GetInt("roadno"),0,0), Quaternion.identity);
		}
		else if(PlayerPrefs.GetInt("stagemode")==4)
		{
			PlayerPrefs.SetInt("roadno",(PlayerPrefs.GetInt("roadno")+600));
			Instantiate(M8[Random.RandomRange(0,3)], new Vector3(PlayerPrefs.GetInt("roadno"),0,0), Quaternion.identity);
		}
		else if(PlayerPrefs.GetInt("stagemode")==5)
		{
			
			
			PlayerPrefs.SetInt("roadno",(PlayerPrefs.GetInt("roadno")+600));
		Instantiate(Test[Random.RandomRange(0,2)], new Vector3(PlayerPrefs.GetInt("roadno"),0,0), Quaternion.identity);
		}
	}
}
