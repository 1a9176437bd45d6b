/*
 * Builds the end-of-run cash breakdown from PlayerPrefs every frame and credits the total to
 * TotalCoins once per scene load. Start clears the resultdisplay flag, and the first Update sets
 * it after adding the coins, so later frames only redraw the labels. The buttons load other scenes
 * by name.
 */
using UnityEngine;

public class ResultScript : MonoBehaviour {
    public UILabel distance;
    public UILabel highspeedText;
    public UILabel overtaketext;
    public UILabel Totalcashearned;
	
    public UILabel MoneyHs;
    public UILabel MoneyDis;
	public UILabel MoneyOT;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("resultdisplay",0);
	}
	
	// Update is called once per frame
	void Update () {
		distance.text= string.Empty+PlayerPrefs.GetString("DisplayDistance");
		// Distance pays 100 coins per unit, with the fraction cut off: a stored 2.345 gives 234.
		int distancecoins = (int)(PlayerPrefs.GetFloat("Distance")*100);
        MoneyDis.text = string.Empty + distancecoins;
        //highspeed
        highspeedText.text =string.Empty+PlayerPrefs.GetInt("HHST");
	    // The HHST value is paid one coin per unit, with no multiplier.
	    int highspeedcoins = PlayerPrefs.GetInt("HHST");
        MoneyHs.text = string.Empty + highspeedcoins;
        //overtaking
        overtaketext.text =string.Empty+PlayerPrefs.GetInt("OverTake");
		// Each overtake pays 100 coins, so 3 overtakes give 300.
		int overtakecoins = PlayerPrefs.GetInt("OverTake")*100;
        MoneyOT.text = string.Empty + overtakecoins;
		
		int _total;
		if(PlayerPrefs.GetInt("CareerLevel")==0)
		{
			
			_total = distancecoins + highspeedcoins +overtakecoins;
		}
		else
		{
			 // Career runs with a nonzero CareerLevel also add rewardedcash to the total.
			 _total = distancecoins + highspeedcoins +overtakecoins+ PlayerPrefs.GetInt("rewardedcash");
		}
		Totalcashearned.text=string.Empty+_total;
		if(PlayerPrefs.GetInt("resultdisplay")==0)
		{
			PlayerPrefs.SetInt("resultdisplay",1);
			PlayerPrefs.SetInt("TotalCoins",(PlayerPrefs.GetInt("TotalCoins")+_total));
			
			
		}
	}
	
	public void Restart()
	{
		Application.LoadLevel("Gameplay");
		Time.timeScale = 1;
	}
	public void home()
	{
		Application.LoadLevel("MainMenu");
	}
	public void share ()
	{
		Application.OpenURL(string.Empty);
	}
	public void careernext()
	{
		Application.LoadLevel("LevelSelection");
	}
	
	public void Regularnext()
	{
		Application.LoadLevel("MainMenu");
	}
}
