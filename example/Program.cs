/*
 * Runs one career race as a console program, scene by scene, in game order. Each scene method
 * first checks that the expected scene is loaded. It then builds that scene's objects in code and
 * sets the fields a scene file would hold. Then it runs frames and calls button handlers until a
 * script loads the next scene. Scenes share only static engine state, PlayerPrefs above all, so
 * coins and unlocks saved in one scene are read in the next. If a step fails to load the next
 * scene, the following Expect throws and the run stops there.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for one career race from a first launch: builds each scene's objects in
/// code, wires their fields, runs frames and presses buttons, and builds the next scene when a
/// script loads one. The bike's speed is held at the first argument (120 by default).
/// </summary>
public static class Program
{
	static float heldSpeed = 120;

	public static void Main (string[] args)
	{
		// Parsed with the invariant culture, so "120.5" reads the same under any system locale; an
		// argument that is not a number throws before any scene is built.
		if (args.Length > 0)
			heldSpeed = float.Parse (args [0], CultureInfo.InvariantCulture);
		// LoadLevel only clears the scene and records the name; it builds nothing, which is why
		// MainMenu builds the menu itself and Expect can check the name.
		Application.LoadLevel ("MainMenu");
		MainMenu ();
		LevelSelection ();
		GamePlay ();
		Results ();
	}

	/// <summary>
	/// A new object starts active, so passing true changes nothing; passing false turns it off
	/// without Awake, and behaviours added to it later get no Awake, Start or Update until
	/// something activates it.
	/// </summary>
	static GameObject Obj (string name, bool active = true)
	{
		GameObject go = new GameObject (name);
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// The component's Awake does not run here but on the next frame, so fields the callers assign
	/// straight after Add are already set when Awake and Start read them.
	/// </summary>
	static T Add<T> (string name) where T : Component, new()
	{
		return Obj (name).AddComponent<T> ();
	}

	/// <summary>
	/// Each frame advances game time by 0.1 s times Time.timeScale, so Frames(10) is one second at
	/// normal speed.
	/// </summary>
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			PlayerLoop.RunFrame (0.1f);
	}

	static void Expect (string scene)
	{
		// Case-insensitive, so a script that loads "Gameplay" still matches "GamePlay"; a mismatch
		// throws at once rather than building a scene on top of the wrong one.
		if (!string.Equals (Application.loadedLevelName, scene, StringComparison.OrdinalIgnoreCase))
			throw new InvalidOperationException ("expected scene " + scene + ", loaded " + Application.loadedLevelName);
		Console.WriteLine ("== scene " + Application.loadedLevelName);
	}

	static void MainMenu ()
	{
		Expect ("MainMenu");
		MainMenuScript menu = Add<MainMenuScript> ("MainMenu");
		menu.nextbottomUi = Obj ("next");
		menu.buybottomUi = Obj ("buy");
		menu.Nocash = Obj ("Nocash", false);
		menu.coinsText = new[] { Add<UILabel> ("coins") };
		menu.CarCost = Add<UILabel> ("CarCost");
		menu.maxspeed = Add<UISprite> ("maxspeed");
		menu.power = Add<UISprite> ("power");
		menu.handling = Add<UISprite> ("handling");
		menu.braking = Add<UISprite> ("braking");
		menu.maxspeedcost = Add<UILabel> ("maxspeedcost");
		menu.powercost = Add<UILabel> ("powercost");
		menu.handlingcost = Add<UILabel> ("handlingcost");
		menu.brakecost = Add<UILabel> ("brakecost");
		// The tag and the 500-coin prices are set before the first frame, so BikeInfoScript's
		// Awake finds them; with empty PlayerPrefs its lookups fall back to these values and the
		// tag stays UnLocked.
		GameObject bike = Obj ("Motorbike1");
		bike.tag = "UnLocked";
		BikeInfoScript info = bike.AddComponent<BikeInfoScript> ();
		info.maxspeedCoins = info.powerCoins = info.handlingCoins = info.brakingCoins = 500;
		menu.bikes = new[] { bike };
		MaxSpeedupgrade upgrade = Add<MaxSpeedupgrade> ("MaxSpeedUpgrade");
		upgrade.costlabel = menu.maxspeedcost;
		upgrade.maxspeed = menu.maxspeed;
		LevelController panels = Add<LevelController> ("LevelController");
		panels.bikeselection = Obj ("BikeSelection");
		panels.taptostart = Obj ("TapToStart");
		panels.upgrade = Obj ("Upgrade", false);
		panels.SettingsMenu = Obj ("Settings", false);
		panels.GameMode = Obj ("GameMode", false);
		panels.LocationSelection = Obj ("LocationSelection", false);
		ModeInfo career = Add<ModeInfo> ("CareerButton");
		career.glow = Obj ("glow");
		career.ModeNumber = 3;
		// The first frame runs Awake, then Start, then Update on every active behaviour built
		// above, before the coins label is read.
		Frames (1);
		Console.WriteLine ("coins: " + menu.coinsText [0].text);

		panels.bikesection ();
		panels.upgradebutton ();
		upgrade.MaxspeedClick ();
		Frames (1);
		Console.WriteLine ("max speed upgrade: " + info.maxspeedValue + ", next costs " + menu.maxspeedcost.text + ", coins " + menu.coinsText [0].text);
		panels.next ();
		career.modeselection ();
		Frames (1);
		// This press has to load LevelSelection; otherwise the next Expect throws.
		panels.ModenextGame ();
	}

	static void LevelSelection ()
	{
		Expect ("LevelSelection");
		// Two levels, numbered 0 and 1 through mi_LevelNo; the printed lock state of level 1 shows
		// what a first launch leaves locked.
		LevelsInfo[] levels = new LevelsInfo[2];
		for (int i = 0; i < levels.Length; i++) {
			levels [i] = Add<LevelsInfo> ("Level" + i);
			levels [i].mi_LevelNo = i;
			levels [i].glowSprite = Obj ("glow" + i);
			levels [i].lockImage = Obj ("lock" + i);
		}
		LabelScript labels = Add<LabelScript> ("Labels");
		labels.text = Add<UILabel> ("reward");
		labels.text1 = Add<UILabel> ("goal");
		CareerMode career = Add<CareerMode> ("CareerMode");
		Frames (1);
		// A frame follows the selection so Update can run before the reward and goal labels are
		// printed.
		levels [0].LevelSelect ();
		Frames (1);
		Console.WriteLine ("level 0: reward " + labels.text.text + ", goal \"" + labels.text1.text + "\", level 1 locked: " + levels [1].lockImage.activeSelf);
		career.PlayCareerMode ();
	}

	static void GamePlay ()
	{
		Expect ("GamePlay");
		// Nothing here keeps a reference to these components; they count only through their names.
		foreach (string name in new[] { "min", "sec", "speedlabel", "DistanceLabel", "highspeedtext" })
			Add<UILabel> (name);
		Obj ("HighSpeedTimer");
		Text speed = Add<Text> ("Speed");
		Text gear = Add<Text> ("Gear");
		foreach (string name in new[] { "Needle1", "Needle", "Bar" })
			Add<Image> (name);
		GameObject player = Obj ("Player");
		player.tag = "Player";
		BikeControl bike = player.AddComponent<BikeControl> ();
		player.AddComponent<BikeGUI> ();
		// BikeControl has no physics of its own, so these values stay as set for the whole race:
		// the held speed, fourth gear and 5000 rpm.
		bike.speed = heldSpeed;
		bike.currentGear = 4;
		bike.motorRPM = 5000;
		bike.powerShift = 50;

		GameModeController mode = Add<GameModeController> ("GameModeController");
		mode.gameObject.AddComponent<TimerScript> ().texttime = Add<UILabel> ("TimeTrialTime");
		mode.Timerobjectlabel = mode.GetComponent<TimerScript> ().texttime.gameObject;
		// The level timer starts inactive, so its LevelTimerScript gets no Awake or Update until
		// something activates the object.
		mode.Levelcontroller = Obj ("LevelTimer", false);
		LevelTimerScript timer = mode.Levelcontroller.AddComponent<LevelTimerScript> ();
		timer.texttime = Add<UILabel> ("LevelTime");
		timer.rewardedcash = new[] { 250, 250, 250, 250, 250, 1300, 1400, 2300, 2500, 2500, 4000, 4000, 4000, 5000, 5000, 5000, 5000, 8000, 8000, 8000 };

		// The scene name is checked before each frame, so the loop stops on the first frame after
		// a script loads another scene.
		for (int frame = 1; string.Equals (Application.loadedLevelName, "GamePlay", StringComparison.OrdinalIgnoreCase); frame++) {
			// 36000 frames of 0.1 s are one hour of game time at timeScale 1; a race still going
			// by then counts as stuck.
			if (frame > 36000)
				throw new InvalidOperationException ("the race did not end");
			Frames (1);
			// Every 50th frame, five seconds of game time, prints progress; the distance comes
			// from the DisplayDistance preference and is empty until something sets it.
			if (frame % 50 == 0)
				Console.WriteLine ("race: speed " + speed.text + ", gear " + gear.text + ", distance " + PlayerPrefs.GetString ("DisplayDistance") + " km");
		}
	}

	static void Results ()
	{
		Expect ("LevelResults");
		ResultScript result = Add<ResultScript> ("Results");
		result.distance = Add<UILabel> ("distance");
		result.highspeedText = Add<UILabel> ("highspeed");
		result.overtaketext = Add<UILabel> ("overtakes");
		result.Totalcashearned = Add<UILabel> ("total");
		result.MoneyHs = Add<UILabel> ("MoneyHs");
		result.MoneyDis = Add<UILabel> ("MoneyDis");
		result.MoneyOT = Add<UILabel> ("MoneyOT");
		MissionResults mission = Add<MissionResults> ("Mission");
		mission.missioncomplete = Obj ("MissionComplete");
		mission.missionfailed = Obj ("MissionFailed");
		ResultIndicator indicator = Add<ResultIndicator> ("Indicator");
		indicator.CarrierMode1 = Obj ("Career1");
		indicator.CarrierMode2 = Obj ("Career2");
		indicator.RegularMode1 = Obj ("Regular1");
		indicator.regularMode2 = Obj ("Regular2");
		indicator.Rewarded = Obj ("Rewarded");
		indicator.RewardedLabel = Add<UILabel> ("RewardedCash");
		// One frame lets the result scripts run Awake, Start and a first Update before their
		// labels and the saved coins and unlocks are printed.
		Frames (1);
		Console.WriteLine ("mission complete: " + mission.missioncomplete.activeSelf + ", reward " + indicator.RewardedLabel.text);
		Console.WriteLine ("earned: distance " + result.MoneyDis.text + ", high speed " + result.MoneyHs.text + ", overtakes " + result.MoneyOT.text + ", total " + result.Totalcashearned.text);
		Console.WriteLine ("coins now: " + PlayerPrefs.GetInt ("TotalCoins") + ", levels unlocked up to " + PlayerPrefs.GetInt ("Levellock"));
	}
}
