/*
 * Drives the bike garage menu. It shows one bike at a time from the bikes array, chosen by the
 * persisted SelectedBike index. It fills the stat bars, upgrade costs and bottom bar from the
 * BikeInfoScript on whichever active object is tagged Locked or UnLocked. Coins live in the
 * TotalCoins pref, and BuyButton spends them to retag a Locked bike as UnLocked. The static mainy
 * lets the upgrade scripts open the Nocash popup.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

    public GameObject OrangeMonstercar;
    public GameObject nextbottomUi;
    public GameObject buybottomUi;
    public UILabel[] coinsText;
    public UILabel CarCost;
	public int totalcoins;
	public int carcoins;
	public UISprite maxspeed;
	public UISprite power;
	public UISprite handling;
	public UISprite braking;
	public UILabel maxspeedcost;
	public UILabel powercost;
	public UILabel handlingcost;
	public UILabel brakecost;
	public GameObject[] bikes;
	public GameObject Nocash;
	public static MainMenuScript mainy;
	
	// Use this for initialization
	void Start () {
		mainy=this;
		// GetInt returns 0 for a missing key, so the first run grants 1000 coins once and then
		// sets the flag that stops it repeating.
		if (PlayerPrefs.GetInt("setcoins")==0)
		{
			PlayerPrefs.SetInt("TotalCoins",1000);
			PlayerPrefs.SetInt("setcoins",1);
		}
		for(int i =0; i<bikes.Length; i++)
		{
			
			bikes[i].SetActive(false);
		}
		// This runs after the loop so that only the selected bike stays active; the stored index
		// has to be inside the array.
		bikes[PlayerPrefs.GetInt("SelectedBike")].SetActive(true);
		// LockCheck relies on the selected bike being the only active tagged bike, because tag
		// lookups skip inactive objects.
		LockCheck();
		
	}
	
	// Update is called once per frame
	void Update () {
		// The count is redrawn every frame, so purchases made elsewhere show up without an
		// explicit refresh.
		foreach(UILabel _label in coinsText)
		{
			if(_label.gameObject.activeInHierarchy)
			{
				_label.text = PlayerPrefs.GetInt("TotalCoins").ToString();
			}
		}
	}
	
	public void MoreCars()
	{
		// Moving forward wraps around: with 4 bikes, index 3 goes back to 0.
		if(PlayerPrefs.GetInt("SelectedBike")<(bikes.Length-1))
		{
			PlayerPrefs.SetInt("SelectedBike",(PlayerPrefs.GetInt("SelectedBike")+1));
		}
		else
		{
			PlayerPrefs.SetInt("SelectedBike",0);
		}
		
		for(int i =0; i<bikes.Length; i++)
		{
			
			bikes[i].SetActive(false);
		}
		bikes[PlayerPrefs.GetInt("SelectedBike")].SetActive(true);
	}
	
	public void PreviousCars()
	{
		// Moving backward wraps the other way: index 0 moves to bikes.Length-1, for example 3 with
		// 4 bikes.
		if(PlayerPrefs.GetInt("SelectedBike")>0)
		{
			PlayerPrefs.SetInt("SelectedBike",(PlayerPrefs.GetInt("SelectedBike")-1));
		}
		else
		{
			PlayerPrefs.SetInt("SelectedBike",(bikes.Length-1));
		}
		
		for(int i =0; i<bikes.Length; i++)
		{
			
			bikes[i].SetActive(false);
		}
		bikes[PlayerPrefs.GetInt("SelectedBike")].SetActive(true);
	}
	
	public void LockCheck()
	{
		// FindGameObjectWithTag returns only active objects, so with one bike shown, a null
		// UnLocked result means the shown bike is the Locked one.
		if(GameObject.FindGameObjectWithTag("UnLocked")==null)
		{
			nextbottomUi.SetActive(false);
			buybottomUi.SetActive(true);
			BikeInfoScript _bike = GameObject.FindGameObjectWithTag("Locked").GetComponent<BikeInfoScript>();
			// Only the locked branch writes the purchase price; the unlocked branch leaves the bar
			// and costs for upgrades.
			CarCost.text = _bike.CarCost.ToString();
			maxspeed.fillAmount = _bike.maxspeedValue;
			power.fillAmount = _bike.powerValue;
			handling.fillAmount = _bike.handlingValue;
			braking.fillAmount = _bike.brakingValue;
			
			maxspeedcost.text = _bike.maxspeedCoins.ToString();
			powercost.text = _bike.powerCoins.ToString();
			handlingcost.text = _bike.handlingCoins.ToString();
			brakecost.text = _bike.brakingCoins.ToString();
			
			
			
		}
		else
		{
			nextbottomUi.SetActive(true);
			buybottomUi.SetActive(false);
			
			BikeInfoScript _bike = GameObject.FindGameObjectWithTag("UnLocked").GetComponent<BikeInfoScript>();
			maxspeed.fillAmount = _bike.maxspeedValue;
			power.fillAmount = _bike.powerValue;
			handling.fillAmount = _bike.handlingValue;
			braking.fillAmount = _bike.brakingValue;
			
			maxspeedcost.text = _bike.maxspeedCoins.ToString();
			powercost.text = _bike.powerCoins.ToString();
			handlingcost.text = _bike.handlingCoins.ToString();
			brakecost.text = _bike.brakingCoins.ToString();
		}
		
	}
	
	public void BuyButton()
	{
		totalcoins = PlayerPrefs.GetInt("TotalCoins");
		// Reads the price from the active bike tagged Locked, the same bike LockCheck put in the
		// buy bar.
		carcoins=GameObject.FindGameObjectWithTag("Locked").GetComponent<BikeInfoScript>().CarCost;
		CarCost.text=carcoins.ToString();
		// With 1000 coins and a price of 800, 200 coins remain; with a price of 1200, nothing is
		// spent and only the Nocash popup opens.
		if(totalcoins>=carcoins)
		{
			totalcoins=totalcoins-carcoins;
			PlayerPrefs.SetInt("TotalCoins",totalcoins);
			GameObject _bike =GameObject.FindGameObjectWithTag("Locked");
			// After retagging, the upgrade scripts, which search for UnLocked, can find this bike,
			// and the bottom bar switches to the next bar.
			_bike.tag="UnLocked";
			// The unlock flag is keyed by the bike's object name followed by Locked.
			PlayerPrefs.SetInt(_bike.name+"Locked",1);
			nextbottomUi.SetActive(true);
			buybottomUi.SetActive(false);
		}
		else
		{
			Nocash.SetActive(true);
		}
	}
	
	public void StartGame()
	{
		
		// Loads the scene by its name, so Gameplay has to be in the build's scene list.
		Application.LoadLevel("Gameplay");
	}
	
	public void NoCash()
	{
		// Hides the popup that BuyButton and the upgrade scripts open when coins run short.
		Nocash.SetActive(false);
		
	}
}
