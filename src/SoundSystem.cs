/*
 * Restores and toggles music and sound from the Music1 and Sound1 prefs. Music plays or stops the
 * AudioSource on OrbitCamera, and sound enables or disables the AllSounds object. Each toggle
 * saves the choice and shows the opposite slider, so the visible control switches to the other
 * state. SoundClose hides the panel.
 */
using UnityEngine;

public class SoundSystem : MonoBehaviour {
	public GameObject Soundsystem;
	public GameObject MusicOnslider;
	public GameObject MusicOffSlider;
	public GameObject SoundOnSlider;
	public GameObject SoundoffSlider;
	public GameObject OrbitCamera;
	public GameObject AllSounds;
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so music and sound both start off until the player turns them
		// on.
		if (PlayerPrefs.GetInt("Music1")==1)
		{
			OrbitCamera.GetComponent<AudioSource>().Play();
			MusicOnslider.SetActive(false);
			MusicOffSlider.SetActive(true);

		}
		else
		{
			OrbitCamera.GetComponent<AudioSource>().Stop();
			MusicOnslider.SetActive(true);
			MusicOffSlider.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Sound1")==1)
		{
			AllSounds.SetActive(true);
			SoundOnSlider.SetActive(false);
			SoundoffSlider.SetActive(true);
		}
		else
		{
			AllSounds.SetActive(false);
			SoundOnSlider.SetActive(true);
			SoundoffSlider.SetActive(false);
		}
	}
	
	public void MusicOn()
	{
		MusicOnslider.SetActive(false);
		MusicOffSlider.SetActive(true);
		PlayerPrefs.SetInt("Music1",1);
		OrbitCamera.GetComponent<AudioSource>().Play();
		
	}
	public void MusicOff()
	{
		MusicOnslider.SetActive(true);
		MusicOffSlider.SetActive(false);
		PlayerPrefs.SetInt("Music1",0);
		OrbitCamera.GetComponent<AudioSource>().Stop();
	}
	
	public void SoundOn()
	{

		SoundOnSlider.SetActive(false);
		SoundoffSlider.SetActive(true);
		PlayerPrefs.SetInt("Sound1",1);
		AllSounds.SetActive(true);
	}
	
	public void SoundOff()
	{
		
		SoundOnSlider.SetActive(true);
		SoundoffSlider.SetActive(false);
		PlayerPrefs.SetInt("Sound1",0);
		AllSounds.SetActive(false);
	}
	public void SoundClose()
	{
		Soundsystem.SetActive(false);
	}
}
