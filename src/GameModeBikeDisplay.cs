/*
 * Every frame it hides all bikes, modes and traffic objects, then re-shows the ones at the saved
 * SelectedBike, gamemode and trafficmode indices. Each index must be within its array.
 */
using UnityEngine;

public class GameModeBikeDisplay : MonoBehaviour {

	public GameObject[] Bikes;
	public GameObject[] Modes;
	public GameObject[] traffic;



	void Update () {
	
		foreach (GameObject item in Bikes) {
		
			item.SetActive(false);
		
		}

		foreach (GameObject item in Modes) {
			
			item.SetActive(false);
			
		}

		foreach (GameObject item in traffic) {
			
			item.SetActive(false);
			
		}

		Bikes [PlayerPrefs.GetInt ("SelectedBike")].SetActive (true);
		Modes [PlayerPrefs.GetInt ("gamemode")].SetActive (true);
		traffic [PlayerPrefs.GetInt ("trafficmode")].SetActive (true);
	}

}
