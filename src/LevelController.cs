/*
 * Runs the garage menu flow, switching between the tap-to-start, bike selection, game mode and
 * location panels. It also toggles the upgrade and settings panels, and opening one of those
 * closes the other. Start publishes the instance through the static lev, which
 * InGameUIscript.garage uses to open bike selection.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
	public GameObject bikeselection;
	public GameObject taptostart;
	public GameObject upgrade;
	public GameObject SettingsMenu;
	public GameObject GameMode;
	public GameObject LocationSelection;

	public static LevelController lev;

		void Awake ()
		{
				
		}
		
		void Start ()
		{
				// lev is only set in Start, so it cannot be used before this object has started.
				lev = this;
				bikeselection.SetActive (false);
				taptostart.SetActive (true);
		}

		public void bikesection ()
		{
				bikeselection.SetActive (true);
				taptostart.SetActive (false);
		}

		public void gameplay ()
		{
				Time.timeScale = 1;
				Application.LoadLevel ("Gameplay");
		}

		public void upgradebutton () 
		{
			if (upgrade.activeInHierarchy != true)
			{
				upgrade.SetActive(true);
				SettingsMenu.SetActive(false);
			}
			else 
			{
				upgrade.SetActive(false);
			}
		}

		public void backbutton ()
		{
				bikeselection.SetActive (false);
				taptostart.SetActive (true);
		}

		public void Settingbutton () 
		{
			if (SettingsMenu.activeInHierarchy != true)
			{
				upgrade.SetActive(false);
				SettingsMenu.SetActive(true);
			}
			else 
			{
				SettingsMenu.SetActive(false);
			}
		}

		public void SettingMenuCloseLabel ()
		{
			SettingsMenu.SetActive(false);
		}		
		
		public void MoreGames ()
		{
			Application.OpenURL(" ");
		}

		public void BuyCoins ()
		{
			Application.OpenURL("");
		}

		public void next()
		{
				bikeselection.SetActive (false);
				taptostart.SetActive (false);
				GameMode.SetActive (true);
		}

		public void ModenextGame()
		{
			// Game mode 3 skips the location panel and loads the level selection scene directly.
			// Every other mode picks a location first.
			if (PlayerPrefs.GetInt("gamemode") == 3){
			Application.LoadLevel("LevelSelection");
			}
			else{
			GameMode.SetActive(false);
			LocationSelection.SetActive(true);
			taptostart.SetActive(false);
			bikeselection.SetActive(false);
			}
		} 

		public void ModebackGame()
		{
			GameMode.SetActive(false);
			bikeselection.SetActive(true);
			LocationSelection.SetActive(false);
			taptostart.SetActive(false);
		}

		public void StageBack()
		{
			GameMode.SetActive(true);
			bikeselection.SetActive(false);
			LocationSelection.SetActive(false);
			taptostart.SetActive(false);
		}
}
