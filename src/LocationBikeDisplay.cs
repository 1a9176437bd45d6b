/*
 * Every frame hides all bikes, locations, sky boxes, mode markers and traffic sets. It then shows
 * the one of each picked by the saved SelectedBike, stagemode, skyboxmode, gamemode and
 * trafficmode indexes.
 */
using UnityEngine;

public class LocationBikeDisplay : MonoBehaviour
{
	public GameObject[] Bikes;
	public GameObject[] Location;
	public GameObject[] skybox;
	public GameObject[] Modes;
	public GameObject[] traffic;

	void Update ()
	{	foreach (GameObject item in Bikes) 
		{ 
			item.SetActive(false);
		}
		
		foreach (GameObject item in Location) 
		{ 
			item.SetActive(false);
		}
		
		foreach (GameObject item in Modes) 
		{ 
			item.SetActive(false);
		}
		
		foreach (GameObject item in skybox) 
		{ 
			item.SetActive(false);
		}
		
		foreach(GameObject item in traffic )
		{
			item.SetActive(false);
		}
		
		// Each saved index must fall within its array's bounds, or the indexing throws.
		Bikes[PlayerPrefs.GetInt("SelectedBike")].SetActive(true);
		Location[PlayerPrefs.GetInt("stagemode")].SetActive(true);
		skybox[PlayerPrefs.GetInt("skyboxmode")].SetActive(true);
		Modes[PlayerPrefs.GetInt("gamemode")].SetActive(true);
		traffic[PlayerPrefs.GetInt("trafficmode")].SetActive(true);
	}
}
