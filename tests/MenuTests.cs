/*
 * Exercises the main-menu scripts (bike showroom, upgrades, daily reward, menu panels with sound,
 * and the mode, stage, sky and traffic pickers) against the simulated engine. Each fact builds
 * only the objects a script reads, using the Scene helpers. It runs frames through
 * PlayerLoop.RunFrame so the scripts act, calls their button handlers, and asserts on PlayerPrefs
 * and on which objects are active. PlayerPrefs and the loaded level are the shared state: the
 * Scene constructor clears them before each fact, and reloading "MainMenu" inside a fact checks
 * what survives in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void J1_ShowroomSeedsCoinsWrapsBikesAndKeepsWhatIsBought ()
	{
		MainMenuScript menu = Showroom ();
		// One frame is needed before the coin checks. With empty prefs the menu is expected to
		// seed TotalCoins at 1000, show it on the label, show only bike 0 and offer the next
		// button because bike 0 is tagged UnLocked.
		Frames (1);
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("1000", menu.coinsText [0].text);
		Assert.True (menu.bikes [0].activeSelf);
		Assert.False (menu.bikes [1].activeSelf || menu.bikes [2].activeSelf);
		Assert.True (menu.nextbottomUi.activeSelf);

		// Going back from bike 0 wraps to the last index, 2. The two MoreCars calls then step 2 →
		// 0 → 1.
		menu.PreviousCars ();
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedBike"));
		Assert.True (menu.bikes [2].activeSelf && !menu.bikes [0].activeSelf);
		menu.MoreCars ();
		menu.MoreCars ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedBike"));
		// Bike 1 is tagged Locked, so the buy panel replaces the next panel. Its price is 800 from
		// the Showroom table, its bar fill is 0.1 × 1, and its brake cost is the 500 set for every
		// stat.
		menu.LockCheck ();
		Assert.True (menu.buybottomUi.activeSelf && !menu.nextbottomUi.activeSelf);
		Assert.Equal ("800", menu.CarCost.text);
		Assert.Equal (0.1f, menu.maxspeed.fillAmount);
		Assert.Equal ("500", menu.brakecost.text);

		// Buying bike 1 leaves 1000 − 800 = 200 coins, retags the bike UnLocked and brings the
		// next panel back.
		menu.BuyButton ();
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("UnLocked", menu.bikes [1].tag);
		Assert.True (menu.nextbottomUi.activeSelf);

		// Bike 2 costs 5000, which is more than the 200 coins left. The Nocash panel opens and the
		// coins stay at 200.
		menu.MoreCars ();
		menu.LockCheck ();
		menu.BuyButton ();
		Assert.True (menu.Nocash.activeSelf);
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));

		// Showroom rebuilds bike 1 tagged Locked. If it reads UnLocked after the first frame, the
		// purchase must have been restored from PlayerPrefs.
		PlayerPrefs.SetInt ("SelectedBike", 1);
		Application.LoadLevel ("MainMenu");
		menu = Showroom ();
		menu.bikes [1].SetActive (false);
		Frames (1);
		Assert.Equal (200, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal ("UnLocked", menu.bikes [1].tag);
		Assert.True (menu.nextbottomUi.activeSelf && !menu.buybottomUi.activeSelf);
	}

	[Fact]
	public void J2_UpgradesSpendRaiseCostStopAtOneAndAreBroughtBack ()
	{
		MainMenuScript menu = Showroom ();
		// All three upgrade scripts share one cost label and one bar sprite, so each assertion
		// reads whichever script was clicked last.
		MaxSpeedupgrade speed = Add<MaxSpeedupgrade> ("speed");
		Powerupgrade power = Add<Powerupgrade> ("power");
		Handlingupgrade handling = Add<Handlingupgrade> ("handling");
		speed.costlabel = power.costlabel = handling.costlabel = Label ();
		speed.maxspeed = power.accel = handling.handling = Add<UISprite> ("bar");
		Frames (1);
		BikeInfoScript bike = menu.bikes [0].GetComponent<BikeInfoScript> ();

		// The first max-speed click spends 500 of the 1000 coins, raises the value from 0 to 0.25
		// and raises the next cost to 1000. The second click needs 1000 but only 500 is left, so
		// Nocash opens and nothing changes.
		speed.MaxspeedClick ();
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal (0.25f, bike.maxspeedValue);
		Assert.Equal (1000, bike.maxspeedCoins);
		Assert.Equal ("1000", speed.costlabel.text);
		Assert.Equal (0.25f, speed.maxspeed.fillAmount);
		speed.MaxspeedClick ();
		Assert.True (menu.Nocash.activeSelf);
		Assert.Equal (0.25f, bike.maxspeedValue);

		// With plenty of coins, four more clicks go 0.25 → 0.5 → 0.75 → 1.0 for 1000, 1500 and
		// 2000. The fourth click spends nothing because the value stops at 1. The next cost keeps
		// rising by 500, to 2500.
		PlayerPrefs.SetInt ("TotalCoins", 100000);
		for (int i = 0; i < 4; i++)
			speed.MaxspeedClick ();
		Assert.Equal (1f, bike.maxspeedValue);
		Assert.Equal (100000 - 1000 - 1500 - 2000, PlayerPrefs.GetInt ("TotalCoins"));
		// Power goes from 0 to 0.25 for 500, and its label then shows 1000. Handling takes two
		// clicks, 500 then 1000, reaching 0.5 with a next cost of 1500. That makes 4500 + 500 +
		// 1500 spent in all.
		power.PowerClick ();
		Assert.Equal (0.25f, bike.powerValue);
		Assert.Equal ("1000", power.costlabel.text);
		handling.HandlingClick ();
		handling.HandlingClick ();
		Assert.Equal (0.5f, bike.handlingValue);
		Assert.Equal (1500, bike.handlingCoins);
		Assert.Equal (100000 - 4500 - 500 - 1500, PlayerPrefs.GetInt ("TotalCoins"));

		// After a reload the freshly built bike 0 carries the upgraded values and costs again, so
		// each stat and its cost are saved per bike. The max-speed cost label shows 2500 for the
		// selected bike.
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

	static Daily_Reward DailyReward ()
	{
		// There are five reward slots. Each amount object and button starts with its sprite
		// disabled, so Shown can only find slots the script has switched on. The non-reward panel
		// starts hidden.
		Daily_Reward daily = Add<Daily_Reward> ("DailyReward");
		daily.Claim_Anount_Gob = new GameObject[5];
		daily.claim_Button = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			daily.Claim_Anount_Gob [i] = Obj ("amount" + i);
			daily.Claim_Anount_Gob [i].AddComponent<UISprite> ().enabled = false;
			daily.claim_Button [i] = Obj ((i + 1).ToString ());
			daily.claim_Button [i].AddComponent<UISprite> ().enabled = false;
		}
		daily.Rewards = Obj ("Rewards");
		daily.Non_Rewared = Obj ("NonReward", "Untagged", false);
		Frames (1);
		return daily;
	}

	static int Shown (Daily_Reward daily)
	{
		// Returns the index of the single slot whose button is active and whose two sprites are
		// both enabled. It returns −1 when no slot qualifies and 99 when more than one does. For
		// example, slots 1 and 3 would give 1, then 99.
		int shown = -1;
		for (int i = 0; i < 5; i++)
			if (daily.claim_Button [i].activeInHierarchy && daily.claim_Button [i].GetComponent<UISprite> ().enabled && daily.Claim_Anount_Gob [i].GetComponent<UISprite> ().enabled)
				shown = shown == -1 ? i : 99;
		return shown;
	}

	[Fact]
	public void J3_DailyRewardOpensOneSlotADayAndCreditsTheClaim ()
	{
		// Today's date is read once so that all the day and month values below agree.
		System.DateTime today = System.DateTime.UtcNow;
		// With no saved Day, the first visit opens slot 0.
		Assert.Equal (0, Shown (DailyReward ()));

		// Saving yesterday's day number makes the next load open slot 1. Loading again on the same
		// day opens nothing.
		PlayerPrefs.SetInt ("Day", today.Day - 1);
		Application.LoadLevel ("MainMenu");
		Daily_Reward daily = DailyReward ();
		Assert.Equal (1, Shown (daily));
		Application.LoadLevel ("MainMenu");
		Assert.Equal (-1, Shown (DailyReward ()));
		// month % 12 + 1 is always the next month (12 → 1). A changed saved month counts as a new
		// visit, so slot 2 opens.
		PlayerPrefs.SetInt ("Month", today.Month % 12 + 1);
		Assert.Equal (2, Shown (DailyReward ()));

		// daily is the instance from the second load, and its slot 2 is claimed. The claim adds
		// 300 to the 1000 coins, and the test expects the non-reward panel to replace the rewards
		// panel.
		PlayerPrefs.SetInt ("TotalCoins", 1000);
		daily.Claim_Amount (daily.claim_Button [2]);
		Assert.Equal (1300, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.True (daily.Non_Rewared.activeSelf && !daily.Rewards.activeSelf);

		// Right after a claim the bonus switch shows nonreward.
		Daily_Bonus_OnOff bonus = Add<Daily_Bonus_OnOff> ("Bonus");
		bonus.reward = Obj ("reward");
		bonus.nonreward = Obj ("nonreward");
		Frames (1);
		Assert.True (bonus.nonreward.activeSelf && !bonus.reward.activeSelf);
		// today % 28 + 1 lies between 1 and 28 and is never today's day (27 → 28, 28 → 1, 31 → 4),
		// so the bonus becomes available and reward shows.
		PlayerPrefs.SetInt ("Day", today.Day % 28 + 1);
		bonus = Add<Daily_Bonus_OnOff> ("Bonus");
		bonus.reward = Obj ("reward");
		bonus.nonreward = Obj ("nonreward");
		Frames (1);
		Assert.True (bonus.reward.activeSelf && !bonus.nonreward.activeSelf);
	}

	[Fact]
	public void J4_MenuPanelsCareerPlayAndSoundSettings ()
	{
		LevelController menu = Add<LevelController> ("LevelController");
		menu.bikeselection = Obj ("bikes");
		menu.taptostart = Obj ("tap", "Untagged", false);
		menu.upgrade = Obj ("upgrade", "Untagged", false);
		menu.SettingsMenu = Obj ("settings", "Untagged", false);
		menu.GameMode = Obj ("mode", "Untagged", false);
		menu.LocationSelection = Obj ("locations", "Untagged", false);
		// After one frame the static LevelController.lev points at this instance, and the
		// tap-to-start panel replaces bike selection.
		Frames (1);
		Assert.Same (menu, LevelController.lev);
		Assert.True (menu.taptostart.activeSelf && !menu.bikeselection.activeSelf);
		menu.bikesection ();
		Assert.True (menu.bikeselection.activeSelf && !menu.taptostart.activeSelf);
		// upgradebutton shows the upgrade panel and hides settings. Calling it again hides the
		// upgrade panel, so it toggles.
		menu.Settingbutton ();
		menu.upgradebutton ();
		Assert.True (menu.upgrade.activeSelf && !menu.SettingsMenu.activeSelf);
		menu.upgradebutton ();
		Assert.False (menu.upgrade.activeSelf);
		menu.backbutton ();
		Assert.True (menu.taptostart.activeSelf && !menu.bikeselection.activeSelf);
		menu.next ();
		Assert.True (menu.GameMode.activeSelf && !menu.taptostart.activeSelf);
		menu.ModenextGame ();
		Assert.True (menu.LocationSelection.activeSelf && !menu.GameMode.activeSelf);

		// Music1 is set before the first frame, so the camera's AudioSource starts playing. The
		// off button shows and the on button hides. Sound1 is unset, so AllSounds stays off.
		GameObject camera = Obj ("OrbitCamera");
		AudioSource music = camera.AddComponent<AudioSource> ();
		PlayerPrefs.SetInt ("Music1", 1);
		SoundSystem sound = Add<SoundSystem> ("Sound");
		sound.OrbitCamera = camera;
		sound.MusicOnslider = Obj ("musicOn");
		sound.MusicOffSlider = Obj ("musicOff");
		sound.SoundOnSlider = Obj ("soundOn");
		sound.SoundoffSlider = Obj ("soundOff");
		sound.AllSounds = Obj ("sounds");
		Frames (1);
		Assert.True (music.isPlaying && sound.MusicOffSlider.activeSelf && !sound.MusicOnslider.activeSelf);
		Assert.False (sound.AllSounds.activeSelf);
		// MusicOff stops the music and saves Music1 as 0. SoundOn saves Sound1 as 1, shows
		// AllSounds and shows the sound-off button.
		sound.MusicOff ();
		sound.SoundOn ();
		Assert.False (music.isPlaying);
		Assert.True (sound.AllSounds.activeSelf && sound.SoundoffSlider.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Music1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound1"));

		// With gamemode 3, the mode step loads LevelSelection. CareerMode copies the static
		// LevelsInfo.selected into LevelSelected and loads GamePlay.
		PlayerPrefs.SetInt ("gamemode", 3);
		menu.ModenextGame ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		LevelsInfo.selected = 4;
		Add<CareerMode> ("Career").PlayCareerMode ();
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelSelected"));
	}

	static GameObject[] Objs (int count)
	{
		// Each object is active and named "preview" with its index.
		GameObject[] objs = new GameObject[count];
		for (int i = 0; i < count; i++)
			objs [i] = Obj ("preview" + i);
		return objs;
	}

	static bool OnlyShown (GameObject[] objs, int index)
	{
		// True only when exactly objs[index] is active and every other entry is inactive.
		for (int i = 0; i < objs.Length; i++)
			if (objs [i].activeSelf != (i == index))
				return false;
		return true;
	}

	[Fact]
	public void J5_PickersSaveAndGlowAndPreviewsShowTheSavedChoice ()
	{
		// There are two of each picker, numbered 1 and 2. Selecting one saves its ModeNumber under
		// that picker's own key, and after a frame only the chosen glow stays lit within each
		// group.
		ModeInfo[] modes = { Add<ModeInfo> ("m0"), Add<ModeInfo> ("m1") };
		StageInfo[] stages = { Add<StageInfo> ("s0"), Add<StageInfo> ("s1") };
		SkyboxInfo[] skies = { Add<SkyboxInfo> ("k0"), Add<SkyboxInfo> ("k1") };
		TrafficInfo[] traffic = { Add<TrafficInfo> ("t0"), Add<TrafficInfo> ("t1") };
		for (int i = 0; i < 2; i++) {
			modes [i].ModeNumber = stages [i].ModeNumber = skies [i].ModeNumber = traffic [i].ModeNumber = i + 1;
			modes [i].glow = Obj ("glow");
			stages [i].glow = Obj ("glow");
			skies [i].glow = Obj ("glow");
			traffic [i].glow = Obj ("glow");
		}
		Frames (1);
		modes [1].modeselection ();
		stages [0].modeselection ();
		skies [1].modeselection ();
		traffic [0].modeselection ();
		Frames (1);
		Assert.Equal (new[] { 2, 1, 2, 1 }, new[] { PlayerPrefs.GetInt ("gamemode"), PlayerPrefs.GetInt ("stagemode"), PlayerPrefs.GetInt ("skyboxmode"), PlayerPrefs.GetInt ("trafficmode") });
		Assert.True (modes [1].glow.activeSelf && !modes [0].glow.activeSelf);
		Assert.True (stages [0].glow.activeSelf && !stages [1].glow.activeSelf);
		Assert.True (skies [1].glow.activeSelf && !skies [0].glow.activeSelf);
		Assert.True (traffic [0].glow.activeSelf && !traffic [1].glow.activeSelf);

		// The preview scripts show the entry at the saved value used directly as an index: bike 2,
		// stagemode 1, skyboxmode 2, gamemode 2 from Modes, and trafficmode 1. Both scripts share
		// the same Bikes, Modes and traffic arrays.
		PlayerPrefs.SetInt ("SelectedBike", 2);
		PlayerPrefs.SetInt ("TotalCoins", 4321);
		LocationBikeDisplay location = Add<LocationBikeDisplay> ("location");
		GameModeBikeDisplay mode = Add<GameModeBikeDisplay> ("mode");
		location.Bikes = mode.Bikes = Objs (3);
		location.Location = Objs (3);
		location.skybox = Objs (3);
		location.Modes = mode.Modes = Objs (4);
		location.traffic = mode.traffic = Objs (2);
		UILabel coins = Label ();
		// totalcoinsScript writes TotalCoins into the label on its own object.
		coins.gameObject.AddComponent<totalcoinsScript> ();
		Frames (1);
		Assert.True (OnlyShown (location.Bikes, 2) && OnlyShown (location.Location, 1) && OnlyShown (location.skybox, 2));
		Assert.True (OnlyShown (location.Modes, 2) && OnlyShown (location.traffic, 1));
		Assert.Equal ("4321", coins.text);
	}
}
