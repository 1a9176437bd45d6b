using UnityEngine;

/// <summary>
/// One showroom bike's price and upgrade state; brings back what the buy and upgrade buttons saved
/// under the bike's object name.
/// </summary>
public class BikeInfoScript : MonoBehaviour {

	public int CarCost;
	public float maxspeedValue;
	public int maxspeedCoins;
	public float powerValue;
	public int powerCoins;
	public float handlingValue;
	public int handlingCoins;
	public float brakingValue;
	public int brakingCoins;

	void Awake () {
		if (PlayerPrefs.GetInt(name+"Locked")==1)
		{
			tag = "UnLocked";
		}
		maxspeedValue = PlayerPrefs.GetFloat(name+"maxspeed", maxspeedValue);
		maxspeedCoins = PlayerPrefs.GetInt(name+"maxspeedcoins", maxspeedCoins);
		powerValue = PlayerPrefs.GetFloat(name+"power", powerValue);
		powerCoins = PlayerPrefs.GetInt(name+"powercoins", powerCoins);
		handlingValue = PlayerPrefs.GetFloat(name+"handling", handlingValue);
		handlingCoins = PlayerPrefs.GetInt(name+"handlingcoins", handlingCoins);
	}
}
