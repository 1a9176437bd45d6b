/*
 * Buys one max-speed step for the active unlocked bike. It takes the bike's current cost from
 * TotalCoins, raises that cost by 500 and the stat by 0.25, and saves both under the bike's name.
 */
using UnityEngine;

public class MaxSpeedupgrade : MonoBehaviour {
	public UILabel costlabel;
	public UISprite maxspeed;
	
	public void MaxspeedClick()
	{
		int _gold= PlayerPrefs.GetInt("TotalCoins");
		 
		BikeInfoScript _bike = GameObject.FindGameObjectWithTag("UnLocked").GetComponent<BikeInfoScript>();
		int  _speedcost = _bike.maxspeedCoins;
		// Steps of 0.25 starting from 0 reach 1 after four buys; at 1 or above, no coins are
		// spent.
		if(_bike.maxspeedValue<1f)
		{
         
			if(_gold>=_speedcost)
			{
				_gold = _gold-_speedcost;
				PlayerPrefs.SetInt("TotalCoins", _gold);
				_bike.maxspeedCoins=_bike.maxspeedCoins+500;
				costlabel.text=_bike.maxspeedCoins.ToString();
				PlayerPrefs.SetInt(_bike.name+"maxspeedcoins",_bike.maxspeedCoins);
				_bike.maxspeedValue = _bike.maxspeedValue+0.25f;
				PlayerPrefs.SetFloat(_bike.name+"maxspeed",_bike.maxspeedValue);
				maxspeed.fillAmount = _bike.maxspeedValue;
			}
			else 
			{
				MainMenuScript.mainy.Nocash.SetActive(true);
			}
		}
		else
		{
			print("No more Upgrades available");
		}
	}
	
    
}
