/*
 * Chooses which result panels to show from the stored gamemode. Mode 3 shows the two career panels
 * and sets the rewarded-cash label; every other mode shows the two regular panels.
 */
using UnityEngine;

public class ResultIndicator : MonoBehaviour {

	public GameObject CarrierMode1;
	public GameObject CarrierMode2;
	public GameObject RegularMode1;
	public GameObject regularMode2; 
	public GameObject Rewarded;
	public UILabel RewardedLabel;
	// Use this for initialization
	void Start () {
		

		if(PlayerPrefs.GetInt("gamemode")==3)

		{   RewardedLabel.text=string.Empty+PlayerPrefs.GetInt("rewardedcash");
			// The reward badge appears only when CareerLevel is nonzero, the same case in which
			// ResultScript adds rewardedcash to the total.
			if(PlayerPrefs.GetInt("CareerLevel")==0)
			{
				Rewarded.SetActive(false);
			}
			else
			{
				Rewarded.SetActive(true);
			}
			CarrierMode1.SetActive(true);
			CarrierMode2.SetActive(true);
			RegularMode1.SetActive(false);
			regularMode2.SetActive(false);

		}
		else
		{
			CarrierMode1.SetActive(false);
			CarrierMode2.SetActive(false);
			RegularMode1.SetActive(true);
			regularMode2.SetActive(true);
		}
	}

}
