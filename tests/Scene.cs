/*
 * Serves as the base class for every test class. It resets the simulated engine before each fact
 * and provides builders for objects, components and labels. It also runs a given number of frames
 * and sets up the showroom, the race dashboard and lane-car scenes the facts share.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs and an empty scene, at normal speed.</summary>
public abstract class Scene
{
	protected Scene ()
	{
		// xUnit builds a new instance for each fact, so this reset runs before every fact. It
		// clears PlayerPrefs, empties the scene, restarts time after a paused test, and drops
		// touches and held keys.
		PlayerPrefs.DeleteAll ();
		Application.LoadLevel ("");
		Time.timeScale = 1;
		Input.touches = new Touch[0];
		Input.keysHeld.Clear ();
	}

	protected static GameObject Obj (string name, string tag = "Untagged", bool active = true)
	{
		// Defaults to the tag "Untagged" and active. Panels that a script must switch on are built
		// inactive.
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.SetActive (active);
		return go;
	}

	protected static T Add<T> (string name) where T : Component, new()
	{
		// Each component gets its own new GameObject with the given name.
		return Obj (name).AddComponent<T> ();
	}

	protected static UILabel Label (string name = "label")
	{
		return Add<UILabel> (name);
	}

	protected static void Frames (int count, float seconds = 0.1f)
	{
		// Each frame advances the given time: with the default 0.1 s, Frames(50) is 5 seconds.
		for (int i = 0; i < count; i++)
			PlayerLoop.RunFrame (seconds);
	}

	/// <summary>The showroom: three bikes, the first owned, each upgrade at 500.</summary>
	protected static MainMenuScript Showroom ()
	{
		// Nothing is saved and no frame is run here, so callers run Frames before asserting.
		MainMenuScript menu = Add<MainMenuScript> ("MainMenu");
		menu.nextbottomUi = Obj ("next");
		menu.buybottomUi = Obj ("buy");
		menu.Nocash = Obj ("Nocash", "Untagged", false);
		menu.coinsText = new[] { Label ("coins") };
		menu.CarCost = Label ("cost");
		menu.maxspeed = Add<UISprite> ("maxspeed");
		menu.power = Add<UISprite> ("power");
		menu.handling = Add<UISprite> ("handling");
		menu.braking = Add<UISprite> ("braking");
		menu.maxspeedcost = Label ();
		menu.powercost = Label ();
		menu.handlingcost = Label ();
		menu.brakecost = Label ();
		// Prices are indexed by bike: 0, 800 and 5000. Each stat is 0.1 × index (0, 0.1, 0.2) and
		// each upgrade cost is 500.
		int[] prices = { 0, 800, 5000 };
		menu.bikes = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			menu.bikes [i] = Obj ("Bike" + i, i == 0 ? "UnLocked" : "Locked");
			BikeInfoScript info = menu.bikes [i].AddComponent<BikeInfoScript> ();
			info.CarCost = prices [i];
			info.maxspeedValue = info.powerValue = info.handlingValue = info.brakingValue = 0.1f * i;
			info.maxspeedCoins = info.powerCoins = info.handlingCoins = info.brakingCoins = 500;
		}
		return menu;
	}

	/// <summary>A career race at the level given: the dashboard BikeGUI finds, and the level timer.</summary>
	protected static BikeControl Race (int level)
	{
		// LevelSelected is saved before the scene load so it survives the reload into GamePlay.
		PlayerPrefs.SetInt ("LevelSelected", level);
		Application.LoadLevel ("GamePlay");
		// The labels, texts and images are named exactly as the dashboard script looks them up.
		foreach (string name in new[] { "min", "sec", "speedlabel", "DistanceLabel", "highspeedtext" })
			Label (name);
		Obj ("HighSpeedTimer");
		Add<Text> ("Speed");
		Add<Text> ("Gear");
		foreach (string name in new[] { "Needle1", "Needle", "Bar" })
			Add<Image> (name);
		LevelTimerScript timer = Add<LevelTimerScript> ("LevelTimer");
		timer.texttime = Label ("time");
		// Level rewards run 100, 200 … 2000 for twenty levels.
		timer.rewardedcash = new int[20];
		for (int i = 0; i < 20; i++)
			timer.rewardedcash [i] = 100 * (i + 1);
		// The player is tagged Player and carries a collider, so triggers recognise it. Only its
		// BikeControl is returned, and the dashboard is found through the named objects.
		GameObject player = Obj ("Player", "Player");
		player.AddComponent<BoxCollider> ();
		player.AddComponent<BikeGUI> ();
		return player.AddComponent<BikeControl> ();
	}

	/// <summary>The player passes a lane car: into its trigger and out again.</summary>
	protected static void Pass (LaneScript car, Collider player)
	{
		// Entering and then leaving, in that order, re-arms the car's overtake count.
		car.gameObject.SendMessage ("OnTriggerEnter", player);
		car.gameObject.SendMessage ("OnTriggerExit", player);
	}

	protected static LaneScript LaneCar (string name)
	{
		LaneScript car = Add<LaneScript> (name);
		// Both indicator lights start off, so any lit light was switched on by the lane change.
		car.LLight = Obj ("LLight", "Untagged", false);
		car.RLight = Obj ("RLight", "Untagged", false);
		return car;
	}
}
