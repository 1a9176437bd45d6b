/*
 * Buys one power step for the active unlocked bike. It takes the current cost from TotalCoins,
 * raises that cost by 500 and the power value by 0.25, and saves both under the bike's name.
 */
using UnityEngine;

public class Powerupgrade : MonoBehaviour {
	public UILabel costlabel;
	public UISprite accel;
	
	public void PowerClick()
	{
		int _gold= PlayerPrefs.GetInt("TotalCoins");
		BikeInfoScript _bike = GameObject.FindGameObjectWithTag("UnLocked").GetComponent<BikeInfoScript>();
		int  _powercost = _bike.powerCoins;
		
		// At a power of 1 or more, nothing is spent and only a log line is printed.
		if(_bike.powerValue<1f)
		{
			
			if(_gold>=_powercost)
			{
				
				_gold = _gold-_powercost;
				PlayerPrefs.SetInt("TotalCoins", _gold);
				_bike.powerCoins=_bike.powerCoins+500;
				costlabel.text=_bike.powerCoins.ToString();
				PlayerPrefs.SetInt(_bike.name+"powercoins",_bike.powerCoins);
				_bike.powerValue = _bike.powerValue+0.25f;
				PlayerPrefs.SetFloat(_bike.name+"power",_bike.powerValue);
				accel.fillAmount = _bike.powerValue;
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
