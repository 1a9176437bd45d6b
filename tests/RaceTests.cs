/*
 * Tests the in-race scripts: the game-mode setup and time-trial timer, the BikeGUI dashboard and
 * run statistics, the pause menu with its audio and exit buttons, and the location manager's
 * buying, choosing and playing. The Mode, Race and Locations helpers store the PlayerPrefs a
 * script reads before its object is built, then run frames. PlayerPrefs also carries values from
 * one scene load to the next inside a fact: the time-trial minutes, the highest high-speed run,
 * and location purchases and selection.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Scene
{
	static GameModeController Mode (int gamemode)
	{
		// gamemode is saved before the controller exists because the controller reads it during
		// its first frame.
		PlayerPrefs.SetInt ("gamemode", gamemode);
		GameModeController mode = Add<GameModeController> ("GameMode");
		mode.gameObject.AddComponent<TimerScript> ().texttime = Label ("clock");
		mode.Timerobjectlabel = Obj ("timer", "Untagged", false);
		mode.Levelcontroller = Obj ("levels", "Untagged", false);
		// A single one-second frame means the timer has already ticked once when Mode returns.
		Frames (1, 1f);
		return mode;
	}

	[Fact]
	public void J8_TimeTrialCountsDownThenLoadsResultsWithFiveMoreMinutes ()
	{
		GameModeController mode = Mode (0);
		// Mode 0 turns off the timer script and both panels. Mode 3 shows only the level panel.
		Assert.False (mode.GetComponent<TimerScript> ().enabled || mode.Timerobjectlabel.activeSelf || mode.Levelcontroller.activeSelf);
		mode = Mode (3);
		Assert.True (mode.Levelcontroller.activeSelf && !mode.Timerobjectlabel.activeSelf);

		Application.LoadLevel ("GamePlay");
		mode = Mode (1);
		TimerScript timer = mode.GetComponent<TimerScript> ();
		Assert.True (timer.enabled && mode.Timerobjectlabel.activeSelf && !mode.Levelcontroller.activeSelf);
		// One second from Mode plus 59 more makes 60 seconds, so the five-minute clock reads
		// "4:0". Minutes and seconds are not zero-padded.
		Frames (59, 1f);
		Assert.Equal ("4:0", timer.texttime.text);
		// After 300 seconds the scene is still GamePlay. Three more frames load LevelResults and
		// save TimeTrailTime as 5.
		Frames (240, 1f);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Frames (3, 1f);
		Assert.Equal ("LevelResults", Application.loadedLevelName);
		Assert.Equal (5, PlayerPrefs.GetInt ("TimeTrailTime"));
		// The next trial then starts from ten minutes: one one-second frame in Mode shows 9:59.
		Assert.Equal ("9:59", Mode (1).GetComponent<TimerScript> ().texttime.text);
	}

	[Fact]
	public void J9_DashboardShowsTheBikeAndClearsThenSavesRunValues ()
	{
		// Nonzero values are stored first to prove the first race frame resets HHST and OverTake
		// to 0.
		PlayerPrefs.SetInt ("HHST", 40);
		PlayerPrefs.SetInt ("OverTake", 7);
		BikeControl bike = Race (0);
		Fencemovement fence = Add<Fencemovement> ("fence");
		// Fencemovement copies the static BikeControl.accel into its speed.
		BikeControl.accel = 3;
		Frames (1);
		Assert.Equal (0, PlayerPrefs.GetInt ("HHST"));
		Assert.Equal (0, PlayerPrefs.GetInt ("OverTake"));
		Assert.Equal ("N", GameObject.Find ("Gear").GetComponent<Text> ().text);
		Assert.True (GameObject.Find ("Needle1").GetComponent<Image> ().enabled);
		Assert.Equal (3, fence.speed);

		// Fifty frames of 0.1 s make 5 s at speed 150 in gear 3. The expected results are label
		// "150", gear "3" in green, Needle1 hidden, and Bar fill 40 / 100 = 0.4. Only the needle's
		// y and z quaternion parts are compared, to 4 places.
		bike.speed = 150;
		bike.currentGear = 3;
		bike.motorRPM = 3000;
		bike.powerShift = 40;
		Frames (50);
		Assert.Equal ("150", GameObject.Find ("speedlabel").GetComponent<UILabel> ().text);
		Text gear = GameObject.Find ("Gear").GetComponent<Text> ();
		Assert.Equal ("3", gear.text);
		Assert.Equal (Color.green, gear.color);
		Assert.False (GameObject.Find ("Needle1").GetComponent<Image> ().enabled);
		Quaternion needle = GameObject.Find ("Needle").GetComponent<Image> ().rectTransform.rotation, expected = Quaternion.Euler (0, 95, 25);
		Assert.Equal (expected.y, needle.y, 4);
		Assert.Equal (expected.z, needle.z, 4);
		Assert.Equal (0.4f, GameObject.Find ("Bar").GetComponent<Image> ().fillAmount);
		Assert.Equal ("5", GameObject.Find ("sec").GetComponent<UILabel> ().text);
		// Distance is speed × seconds × 0.15 / 1000: 150 × 5 × 0.15 / 1000 = 0.1125, shown as
		// "0.11". HST counts the 5 seconds spent at speed.
		Assert.Equal (150 * 5 * 0.15f / 1000, PlayerPrefs.GetFloat ("Distance"), 4);
		Assert.Equal ("0.11", GameObject.Find ("DistanceLabel").GetComponent<UILabel> ().text);
		Assert.Equal (5, PlayerPrefs.GetInt ("HST"));
		Assert.Equal ("5", GameObject.Find ("highspeedtext").GetComponent<UILabel> ().text);

		// Gear 0 shows "R". Dropping to speed 50 ends the run: HST returns to 0, HHST records the
		// 5 seconds, and the HighSpeedTimer object is gone.
		bike.currentGear = 0;
		bike.speed = 50;
		Frames (1);
		Assert.Equal ("R", gear.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("HST"));
		Assert.Equal (5, PlayerPrefs.GetInt ("HHST"));
		Assert.Null (GameObject.Find ("HighSpeedTimer"));
		// A new 3-second run sets HST to 3 and leaves HHST at 5, because 3 is not higher.
		bike.speed = 150;
		Frames (30);
		Assert.Equal (3, PlayerPrefs.GetInt ("HST"));
		Assert.Equal (5, PlayerPrefs.GetInt ("HHST"));
	}

	[Fact]
	public void J14_InRaceMenuPausesSavesAudioAndLeaves ()
	{
		// The test expects garage() both to load "garagee" and to switch this LevelController from
		// tap-to-start to bike selection.
		LevelController garage = Add<LevelController> ("LevelController");
		garage.bikeselection = Obj ("bikes", "Untagged", false);
		garage.taptostart = Obj ("tap");
		InGameUIscript ui = Add<InGameUIscript> ("UI");
		ui.Pause = Obj ("pause", "Untagged", false);
		ui.GamePlayObjectUI = Obj ("hud");
		ui.MusicOn = Obj ("musicOn");
		ui.MusicOff = Obj ("musicOff");
		ui.SoundOn = Obj ("soundOn");
		ui.SoundOff = Obj ("soundOff");
		ui.horn = Add<AudioSource> ("horn");
		Frames (1);
		// Pausing freezes time and swaps the HUD for the pause panel. Closing reverses both.
		ui.PauseMenu ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (ui.Pause.activeSelf && !ui.GamePlayObjectUI.activeSelf);
		ui.ClosePauseMenu ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (ui.GamePlayObjectUI.activeSelf && !ui.Pause.activeSelf);

		// musicOn and soundOff save 1 and 0 and show the opposite buttons. musicOff and soundOn
		// then save 0 and 1.
		ui.musicOn ();
		ui.soundOff ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Music1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound1"));
		Assert.True (ui.MusicOff.activeSelf && !ui.MusicOn.activeSelf && ui.SoundOn.activeSelf && !ui.SoundOff.activeSelf);
		ui.musicOff ();
		ui.soundOn ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Music1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound1"));

		// The horn is expected to be playing at once and to stop within two 0.1 s frames.
		ui.Horn ();
		Assert.True (ui.horn.isPlaying);
		Frames (2);
		Assert.False (ui.horn.isPlaying);

		// timeScale is zeroed first so the check shows that Restart sets it back to 1 when loading
		// "Gameplay". home and garage also leave time running after a pause.
		Time.timeScale = 0;
		ui.Restart ();
		Assert.Equal ("Gameplay", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		ui.PauseMenu ();
		ui.home ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		ui.PauseMenu ();
		ui.garage ();
		Assert.Equal ("garagee", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.True (garage.bikeselection.activeSelf && !garage.taptostart.activeSelf);
	}

	static LevelManagerScript Locations ()
	{
		// There are three locations. Only the first is tagged LocUnLocked, each has a child named
		// Lock, and the per-location objects start inactive. Each menu, gameplay and panel field
		// holds one object.
		LevelManagerScript manager = Add<LevelManagerScript> ("LevelManager");
		manager.Locations = new GameObject[3];
		manager.boders = new GameObject[3];
		manager.environment = new GameObject[3];
		manager.CameraAnimation = new GameObject[3];
		manager.Waypoints = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			manager.Locations [i] = Obj ("Location" + i, i == 0 ? "LocUnLocked" : "LocLocked");
			Obj ("Lock").transform.parent = manager.Locations [i].transform;
			manager.boders [i] = Obj ("border", "Untagged", false);
			manager.environment [i] = Obj ("environment", "Untagged", false);
			manager.CameraAnimation [i] = Obj ("camera", "Untagged", false);
			manager.Waypoints [i] = Obj ("waypoints", "Untagged", false);
		}
		manager.menu = new[] { Obj ("menu") };
		manager.gameplay = new[] { Obj ("gameplay", "Untagged", false) };
		manager.tapbutton = Obj ("tap");
		manager.Location = Obj ("LocationPanel");
		manager.LoadingPanel = Obj ("loading", "Untagged", false);
		manager.pausePanel = Obj ("pausePanel");
		manager.SoundOn = Obj ("soundOn", "Untagged", false);
		manager.SoundOff = Obj ("soundOff");
		Frames (1);
		return manager;
	}

	[Fact]
	public void J15_LocationsAreBoughtOnceChosenAndPlayed ()
	{
		Application.LoadLevel ("Locations");
		// With no coins, Location2 cannot be bought, so border 0 stays on. LoadGamePlay enables
		// location 0's environment, camera animation and waypoints.
		LevelManagerScript manager = Locations ();
		manager.Location2 ();
		Assert.True (manager.boders [0].activeSelf && !manager.boders [1].activeSelf);
		manager.LoadGamePlay ();
		Assert.True (manager.environment [0].activeSelf && manager.CameraAnimation [0].activeSelf && manager.Waypoints [0].activeSelf);

		Application.LoadLevel ("Locations");
		// With 6000 coins, Location2 costs 5000 and leaves 1000. It is retagged LocUnLocked and
		// its Lock child is hidden.
		PlayerPrefs.SetInt ("TotalCoins", 6000);
		manager = Locations ();
		manager.Location2 ();
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("LocUnLocked", manager.Locations [1].tag);
		Assert.False (manager.Locations [1].transform.FindChild ("Lock").gameObject.activeSelf);
		// Location3 cannot be afforded, so it stays locked. LocSelected stays 2, the one-based
		// number of the second location, and its border stays on.
		manager.Location3 ();
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LocSelected"));
		Assert.Equal ("LocLocked", manager.Locations [2].tag);
		Assert.True (manager.boders [1].activeSelf && !manager.boders [2].activeSelf);
		// Choosing the already bought Location2 again charges nothing.
		manager.Location1 ();
		manager.Location2 ();
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		// Playing enables location 1's objects, leaves location 0's environment off, and swaps the
		// menu objects for the gameplay objects.
		manager.LoadGamePlay ();
		Assert.True (manager.environment [1].activeSelf && manager.CameraAnimation [1].activeSelf && manager.Waypoints [1].activeSelf);
		Assert.False (manager.environment [0].activeSelf || manager.menu [0].activeSelf);
		Assert.True (manager.gameplay [0].activeSelf);

		manager.PauseButton ();
		Assert.Equal (0, Time.timeScale);
		manager.PauseClose ();
		Assert.True (Time.timeScale == 1 && !manager.pausePanel.activeSelf);
		// AudioOff shows the sound-on button and hides the sound-off button.
		manager.AudioOff ();
		Assert.True (manager.SoundOn.activeSelf && !manager.SoundOff.activeSelf);

		// HomeButton reloads Locations. The rebuilt location 1 is tagged LocLocked, so its
		// unlocked tag and shown border after a frame come from saved prefs.
		manager.HomeButton ();
		Assert.Equal ("Locations", Application.loadedLevelName);
		manager = Locations ();
		Assert.Equal ("LocUnLocked", manager.Locations [1].tag);
		Assert.True (manager.boders [1].activeSelf);
		Assert.False (manager.LoadingPanel.activeSelf);

		// RestartButton restores timeScale, and the next Locations load opens straight into the
		// loading panel with the location panel and tap button hidden.
		Time.timeScale = 0;
		manager.RestartButton ();
		Assert.Equal ("Locations", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		manager = Locations ();
		Assert.True (manager.LoadingPanel.activeSelf && !manager.Location.activeSelf && !manager.tapbutton.activeSelf);
	}
}
