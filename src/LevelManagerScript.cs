/*
 * Manages the menu-to-race flow within one scene: picking and buying locations, then turning off
 * the menu objects and enabling the chosen location's environment, camera animation and waypoints.
 * The choice is saved as the 1-based LocSelected, and purchases as the Location2 and Location3
 * flags, which Start reapplies by retagging the location and hiding its Lock child. The static
 * restart flag survives the reload done by RestartButton, which lets Awake go straight to the
 * loading panel.
 */
using UnityEngine;

public class LevelManagerScript : MonoBehaviour 
{
	public GameObject[] menu;
	public GameObject[] gameplay;
	
	public GameObject gamemenu;
	public GameObject singleplayer;
	public GameObject tapbutton;
	
	public GameObject[] ui;
	public GameObject Location;
	public GameObject[] Locations;
	public GameObject[] Waypoints;
	public GameObject[] CameraAnimation;
	public GameObject[] boders;
	
	
	public GameObject carselection;
	public GameObject[] environment;
	public static bool restart;
	
	public GameObject LoadingPanel;
	public GameObject pausePanel;
	public GameObject SoundOff;
	public GameObject SoundOn;
	
	void Awake()
	{
		// restart is static, so it persists across Application.LoadLevel. Clearing it here means
		// only the first load after RestartButton skips the menus.
		if (restart == true)
		{
			restart = false;
			LocationUINext();
			tapbutton.SetActive(false);
		}
	}

	void Start () 
	{	
		int currentselected = PlayerPrefs.GetInt("LocSelected");
		
		// A stored 0 means nothing has been picked and no border is lit; a stored 2 lights
		// boders[1].
		if (currentselected >= 1)
		{
			boders[currentselected-1].SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Location2") == 1)
		{
			Locations[1].tag = "LocUnLocked";
			Locations[1].transform.FindChild("Lock").gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("Location3") == 1)
		{
			Locations[2].tag = "LocUnLocked";
			Locations[2].transform.FindChild("Lock").gameObject.SetActive(false);
		}
	}
	
	public void GameLocations ()
	{	
		for (int i = 0; i < ui.Length; i++) 
		{
			ui[i].SetActive(false);
		}
		
		Location.SetActive(true);
		
	}
	
	public void SinglePlayer()
	{
		gamemenu.SetActive (false);
		singleplayer.SetActive (true);
	}
	
	public void Taptostart()
	{
		tapbutton.SetActive(false);
		gamemenu.SetActive (true);
		carselection.SetActive(true);
		singleplayer.SetActive (false);
	}
	
	public void Location1()
	{
		boders[0].SetActive(true);
		boders[1].SetActive(false);
		boders[2].SetActive(false);
		
		PlayerPrefs.SetInt("LocSelected", 1);
	}
	
	public void Location2()
	{
		boders[0].SetActive(false);
		boders[1].SetActive(true);
		boders[2].SetActive(false);
		
		// The LocLocked tag, not the saved flag, decides whether to charge, so Start must retag
		// bought locations or they would be charged again.
		if (Locations[1].tag == "LocLocked")
		{
			
			int totalcoins = PlayerPrefs.GetInt("TotalCoins");
			int requiredcost = 5000; 
			
			// Example: 6200 coins buy location 2 and leave 1200.
			if (totalcoins >= requiredcost) 
			{
				totalcoins -= requiredcost;
				
				PlayerPrefs.SetInt("TotalCoins",totalcoins);
				Locations[1].tag = "LocUnLocked";
				PlayerPrefs.SetInt("Location2", 1);
				Locations[1].transform.FindChild("Lock").gameObject.SetActive(false);
				
				PlayerPrefs.SetInt("LocSelected", 2);
				
			}
			
			else 
			{
				print("you dont have sufficeint coins");
				// A failed purchase moves the highlight back to the previous choice. GetInt's
				// default of 1 maps to boders[0] when nothing was saved.
				boders[1].SetActive(false);
				boders[PlayerPrefs.GetInt("LocSelected", 1)-1].SetActive(true);
			}
		}
		
		else 
		{
			PlayerPrefs.SetInt("LocSelected", 2);
		}
	}
	
	public void Location3()
	{
		boders[0].SetActive(false);
		boders[1].SetActive(false);
		boders[2].SetActive(true);

		if (Locations[2].tag == "LocLocked")
		{
			
			int totalcoins = PlayerPrefs.GetInt("TotalCoins");
			int requiredcost = 8000; 
			
			if (totalcoins >= requiredcost) 
			{
				totalcoins -= requiredcost;
				
				PlayerPrefs.SetInt("TotalCoins",totalcoins);
				Locations[2].tag = "LocUnLocked";
				PlayerPrefs.SetInt("Location3", 1);
				Locations[2].transform.FindChild("Lock").gameObject.SetActive(false);
				
				PlayerPrefs.SetInt("LocSelected", 3);
				
			}
			
			else 
			{
				print("you dont have sufficeint coins");
				boders[2].SetActive(false);
				boders[PlayerPrefs.GetInt("LocSelected", 1)-1].SetActive(true);
			}
		}
		
		else 
		{
			PlayerPrefs.SetInt("LocSelected", 3);
		}
	}
	
	public void locationUiBack ()
	{
		for (int i = 0; i < ui.Length; i++) 
		{
			ui[i].SetActive(true);
		}
		Location.SetActive(false);
	}
	
	public void LocationUINext ()
	{
		LoadingPanel.SetActive(true);
		Location.SetActive(false);
	}
	
	public void LoadGamePlay()
	{
		// LocSelected is 1-based; with nothing chosen the free location 1 is played.
		int currentlocation = PlayerPrefs.GetInt("LocSelected", 1);

		// The three arrays must list locations in the same order; LocSelected 3 enables element 2
		// of each.
		environment[currentlocation-1].SetActive(true);
		CameraAnimation[currentlocation -1].SetActive(true);
		Waypoints[currentlocation -1].SetActive(true);
		
		foreach(GameObject item in menu)
		{
			item.SetActive(false);
		}
		foreach(GameObject item in gameplay)
		{
			item.SetActive(true);	
		}	
		

	}
	
	public void PauseButton()
	{
		Time.timeScale = 0;
	}
	
	public void RestartButton()
	{
		Time.timeScale = 1;
		restart = true;
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public void Play ()
	{
		Time.timeScale = 1;
	}
	
	public void AudioOff ()
	{
		SoundOff.SetActive(false);
		SoundOn.SetActive(true);
	}
	
	public void AudioOn ()
	{
		SoundOff.SetActive(true);
		SoundOn.SetActive(false);
	}
	
	public void PauseClose()
	{
		pausePanel.SetActive(false);
		Time.timeScale = 1;
	
	}
	
	public void HomeButton()
	{
		Time.timeScale = 1;
		// Reloading without setting restart means Awake's restart shortcut does not run.
		Application.LoadLevel(Application.loadedLevelName);
	}

}
