/*
 * Buys one handling upgrade for the bike tagged "UnLocked". It spends TotalCoins, raises that
 * bike's next price and handling value, saves both under keys built from the bike's name, and
 * refreshes the cost label and the fill bar.
 */
using UnityEngine;

public class Handlingupgrade : MonoBehaviour 
{
	public UILabel costlabel;
	public UISprite handling;

		public void HandlingClick()
		{
			int totalcoins = PlayerPrefs.GetInt("TotalCoins");
			BikeInfoScript SelectedBike = GameObject.FindGameObjectWithTag("UnLocked").GetComponent<BikeInfoScript>();
		 	int requiredcost = SelectedBike.handlingCoins;
			// Handling rises by 0.25 per purchase, so from 0.5 two buys reach 1.0, and after that
			// clicks only log.
			if (SelectedBike.handlingValue < 1)
			{
				if (totalcoins >= requiredcost) 
				{
					totalcoins -= requiredcost;
					PlayerPrefs.SetInt("TotalCoins",totalcoins); //save

					// Each purchase makes the next one cost 500 more.
					SelectedBike.handlingCoins += 500;  // Require upgrades
					costlabel.text = SelectedBike.handlingCoins.ToString(); //cost upgrade
					PlayerPrefs.SetInt(SelectedBike.name + "handlingcoins",SelectedBike.handlingCoins); // save

					SelectedBike.handlingValue += 0.25f; // handling upgrade
					PlayerPrefs.SetFloat(SelectedBike.name + "handling",SelectedBike.handlingValue); // save
					handling.fillAmount = SelectedBike.handlingValue;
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
