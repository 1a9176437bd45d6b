/*
 * Handles the in-race buttons: pausing by freezing Time.timeScale and swapping the pause panel for
 * the gameplay UI, toggling music and sound preferences with their paired icons, scene changes and
 * a short horn blast. Every scene change also sets timeScale back to 1, so the next scene does not
 * start frozen.
 */
using UnityEngine;

public class InGameUIscript : MonoBehaviour 
{
	public GameObject Pause;
	public GameObject GamePlayObjectUI;
	public GameObject MusicOn;
	public GameObject MusicOff;
	public GameObject SoundOn;
	public GameObject SoundOff;
	public AudioSource horn;

	void Start () 
	{

	}
	
	public void PauseMenu ()
	{
		Time.timeScale = 0;
		Pause.SetActive(true);
		GamePlayObjectUI.SetActive(false);
		
	}
	
	public void ClosePauseMenu ()
	{
		Time.timeScale = 1;
		Pause.SetActive(false);
		GamePlayObjectUI.SetActive(true);
	}
	
	public void home ()
	{	
		Application.LoadLevel("MainMenu");
		Time.timeScale = 1;
	}
	
	public void musicOn ()
	{
		// Music1 and Sound1 store 1 for on and 0 for off. The button shown afterwards is the one
		// that reverses the choice.
		PlayerPrefs.SetInt("Music1", 1);
		MusicOn.SetActive(false);
		MusicOff.SetActive(true);
	}
	
	public void musicOff ()
	{
		PlayerPrefs.SetInt("Music1", 0);
		MusicOn.SetActive(true);
		MusicOff.SetActive(false);
	}
	
	public void soundOn ()
	{
		PlayerPrefs.SetInt("Sound1", 1);
		SoundOn.SetActive(false);
		SoundOff.SetActive(true);
	}
	
	public void soundOff ()
	{
		PlayerPrefs.SetInt("Sound1", 0);
		SoundOn.SetActive(true);
		SoundOff.SetActive(false);
	}
	
	public void garage ()
	{
		Application.LoadLevel("garagee");
		Time.timeScale = 1;
		LevelController.lev.bikeselection.SetActive(true);
		LevelController.lev.taptostart.SetActive(false);
	}
	
	public void share ()
	{
		Application.OpenURL(" ");
	}
	
	public void Horn ()
	{		
		horn.Play ();
		Invoke("hornoff",0.1F);
	}
	
	void hornoff ()
	{
		horn.Stop ();
	}
	
	public void Restart()
	{
		Application.LoadLevel ("Gameplay");
		Time.timeScale=1;
	}
}
