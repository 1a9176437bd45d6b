using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void J1_ShowroomSeedsCoinsWrapsBikesAndKeepsWhatIsBought ()
	{
		MainMenuScript menu = Showroom ();
		Frames (1);
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("1000", menu.coinsText [0].text);
		Assert.True (menu.bikes [0].activeSelf);
		Assert.False (menu.bikes [1].activeSelf || menu.bikes [2].activeSelf);
		Assert.True (menu.nextbottomUi.activeSelf);

		menu.PreviousCars ();
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedBike"));
		Assert.True (menu.bikes [2].activeSelf && !menu.bikes [0].activeSelf);
		menu.MoreCars ();
		menu.MoreCars ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedBike"));
		menu.LockCheck ();
		Assert.True (menu.buybottomUi.activeSelf && !menu.nextbottomUi.activeSelf);
		Assert.Equal ("800", menu.CarCost.text);
		Assert.Equal (0.1f, menu.maxspeed.fillAmount);
		Assert.Equal ("500", menu.brakecost.text);

		menu.BuyButton ();
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("UnLocked", menu.bikes [1].tag);
		Assert.True (menu.nextbottomUi.activeSelf);

		menu.MoreCars ();
		menu.LockCheck ();
		menu.BuyButton ();
		Assert.True (menu.Nocash.activeSelf);
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));

		PlayerPrefs.SetInt ("SelectedBike", 1);
		Application.LoadLevel ("MainMenu");
		menu = Showroom ();
		Frames (1);
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("UnLocked", menu.bikes [1].tag);
		Assert.True (menu.nextbottomUi.activeSelf && !menu.buybottomUi.activeSelf);
	}

	[Fact]
	public void J2_UpgradesSpendRaiseCostStopAtOneAndAreBroughtBack ()
	{
		MainMenuScript menu = Showroom ();
		MaxSpeedupgrade speed = Add<MaxSpeedupgrade> ("speed");
		Powerupgrade power = Add<Powerupgrade> ("power");
		Handlingupgrade handling = Add<Handlingupgrade> ("handling");
		speed.costlabel = power.costlabel = handling.costlabel = Label ();
		speed.maxspeed = power.accel = handling.handling = Add<UISprite> ("bar");
		Frames (1);
		BikeInfoScript bike = menu.bikes [0].GetComponent<BikeInfoScript> ();

		speed.MaxspeedClick ();
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal (0.25f, bike.maxspeedValue);
		Assert.Equal (1000, bike.maxspeedCoins);
		Assert.Equal ("1000", speed.costlabel.text);
		Assert.Equal (0.25f, speed.maxspeed.fillAmount);
		speed.MaxspeedClick ();
		Assert.True (menu.Nocash.activeSelf);
		Assert.Equal (0.25f, bike.maxspeedValue);

		PlayerPrefs.SetInt ("TotalCoins", 100000);
		for (int i = 0; i < 4; i++)
			speed.MaxspeedClick ();
		Assert.Equal (1f, bike.maxspeedValue);
		Assert.Equal (100000 - 1000 - 1500 - 2000, PlayerPrefs.GetInt ("TotalCoins"));
		power.PowerClick ();
		Assert.Equal (0.25f, bike.powerValue);
		Assert.Equal ("1000", power.costlabel.text);
		handling.HandlingClick ();
		handling.HandlingClick ();
		Assert.Equal (0.5f, bike.handlingValue);
		Assert.Equal (1500, bike.handlingCoins);
		Assert.Equal (100000 - 4500 - 500 - 1500, PlayerPrefs.GetInt ("TotalCoins"));

		Application.LoadLevel ("MainMenu");
		menu = Showroom ();
		Frames (1);
		bike = menu.bikes [0].GetComponent<BikeInfoScript> ();
		Assert.Equal (1f, bike.maxspeedValue);
		Assert.Equal (2500, bike.maxspeedCoins);
		Assert.Equal (0.25f, bike.powerValue);
		Assert.Equal (1000, bike.powerCoins);
		Assert.Equal (0.5f, bike.handlingValue);
		Assert.Equal (1500, bike.handlingCoins);
		Assert.Equal ("2500", menu.maxspeedcost.text);
	}
}
