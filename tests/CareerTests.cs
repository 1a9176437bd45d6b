/*
 * xUnit tests of the career flow: choosing a level, winning and losing levels, and the results
 * screen. Each test builds only the objects and fields the scripts under test need. It then runs
 * frames and checks labels, which objects are active, the loaded scene name and PlayerPrefs
 * values. Within one test, PlayerPrefs and the scene carry over, so a later race or results screen
 * starts from what an earlier one saved, and the asserted coin totals build on each other.
 */
using UnityEngine;
using Xunit;

public class CareerTests : Scene
{
	[Fact]
	public void J6_LevelSelectLocksGlowsAndShowsTheLevelsGoal ()
	{
		// Levellock 1 leaves levels 0 and 1 open, and LevelSelected 2 points the glow and the goal
		// at level 2, which is still locked.
		PlayerPrefs.SetInt ("Levellock", 1);
		PlayerPrefs.SetInt ("LevelSelected", 2);
		LevelsInfo[] levels = new LevelsInfo[3];
		for (int i = 0; i < 3; i++) {
			levels [i] = Add<LevelsInfo> ("Level" + i);
			levels [i].mi_LevelNo = i;
			levels [i].glowSprite = Obj ("glow");
			levels [i].lockImage = Obj ("lock");
		}
		LabelScript labels = Add<LabelScript> ("Labels");
		labels.text = Label ();
		labels.text1 = Label ();
		Frames (1);
		Assert.False (levels [0].lockImage.activeSelf || levels [1].lockImage.activeSelf);
		Assert.True (levels [2].lockImage.activeSelf);
		Assert.True (levels [2].glowSprite.activeSelf && !levels [0].glowSprite.activeSelf);
		Assert.Equal ("Perform 15 Near Overtakes", labels.text1.text);

		levels [1].LevelSelect ();
		Frames (1);
		Assert.True (levels [1].glowSprite.activeSelf && !levels [2].glowSprite.activeSelf);
		// Choosing level 1 moves the glow there and switches the reward to 250$ and the goal to
		// five near overtakes.
		Assert.Equal ("250$", labels.text.text);
		Assert.Equal ("Perform 5 Near Overtakes", labels.text1.text);
	}

	[Fact]
	public void J7_MetGoalsWinAndUnlockOnlyFromTheNewestLevel ()
	{
		BikeControl bike = Race (0);
		Frames (50);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		bike.speed = 200;
		Frames (120);
		Assert.Equal ("LevelResults", Application.loadedLevelName);
		// A win of level 0 stores CareerLevel 1, opens level 1 through Levellock and stores a
		// reward of 100.
		Assert.Equal (1, PlayerPrefs.GetInt ("CareerLevel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Levellock"));
		Assert.Equal (100, PlayerPrefs.GetInt ("rewardedcash"));

		bike = Race (1);
		LaneScript car = LaneCar ("L1Rcar");
		Frames (1);
		// Four passes plus 100 frames leave level 1 unfinished; the fifth pass ends it as a win
		// that raises Levellock to 2.
		for (int i = 0; i < 4; i++)
			Pass (car, bike.GetComponent<BoxCollider> ());
		Frames (100);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Pass (car, bike.GetComponent<BoxCollider> ());
		Frames (20);
		Assert.Equal ("LevelResults", Application.loadedLevelName);
		Assert.Equal (2, PlayerPrefs.GetInt ("Levellock"));

		// Winning level 0 again still stores CareerLevel 1 but leaves Levellock at 2, so only a
		// win of the newest open level unlocks another.
		Race (0).speed = 200;
		Frames (120);
		Assert.Equal (1, PlayerPrefs.GetInt ("CareerLevel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Levellock"));

		// With gamemode 3 the career indicators show, and the reward label repeats the 100 that
		// the level 0 wins stored.
		PlayerPrefs.SetInt ("gamemode", 3);
		MissionResults mission = Add<MissionResults> ("Mission");
		mission.missioncomplete = Obj ("complete");
		mission.missionfailed = Obj ("failed");
		ResultIndicator indicator = Add<ResultIndicator> ("Indicator");
		indicator.CarrierMode1 = Obj ("c1");
		indicator.CarrierMode2 = Obj ("c2");
		indicator.RegularMode1 = Obj ("r1");
		indicator.regularMode2 = Obj ("r2");
		indicator.Rewarded = Obj ("reward", "Untagged", false);
		indicator.RewardedLabel = Label ();
		Frames (1);
		Assert.True (mission.missioncomplete.activeSelf && !mission.missionfailed.activeSelf);
		Assert.True (indicator.Rewarded.activeSelf && indicator.CarrierMode1.activeSelf && !indicator.RegularMode1.activeSelf);
		Assert.Equal ("100", indicator.RewardedLabel.text);
	}

	[Fact]
	public void J7_TimedLevelsLoseWhenTheirClockRunsOut ()
	{
		Race (10);
		// Level 10's clock reads 0:1 after 290 frames and 0:0 after 305, and the race ends within
		// 15 more frames as a loss, leaving CareerLevel 0.
		Frames (290);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Assert.Equal ("0:1", GameObject.Find ("time").GetComponent<UILabel> ().text);
		Frames (15);
		Assert.Equal ("0:0", GameObject.Find ("time").GetComponent<UILabel> ().text);
		Frames (15);
		Assert.Equal ("LevelResults", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("CareerLevel"));

		// Level 6 runs out between frames 590 and 620, and level 5 between frames 1390 and 1420.
		Race (6);
		Frames (590);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Frames (30);
		Assert.Equal ("LevelResults", Application.loadedLevelName);

		Race (5);
		Frames (1390);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Frames (30);
		Assert.Equal ("LevelResults", Application.loadedLevelName);

		MissionResults mission = Add<MissionResults> ("Mission");
		mission.missioncomplete = Obj ("complete");
		// The failed banner starts inactive, so only the results script can have switched it on
		// after those losses.
		mission.missionfailed = Obj ("failed", "Untagged", false);
		Frames (1);
		Assert.True (mission.missionfailed.activeSelf && !mission.missioncomplete.activeSelf);
	}

	[Fact]
	public void J10_ResultsCreditRunEarningsOnceAndLoadTheirScenes ()
	{
		// Worked total: distance 2.345 earns 234, high speed 12 earns 12, 3 overtakes at 100 each
		// earn 300, and the career reward adds 250, giving 796; 1000 coins become 1796.
		PlayerPrefs.SetInt ("TotalCoins", 1000);
		PlayerPrefs.SetFloat ("Distance", 2.345f);
		PlayerPrefs.SetString ("DisplayDistance", "2.35");
		PlayerPrefs.SetInt ("HHST", 12);
		PlayerPrefs.SetInt ("OverTake", 3);
		PlayerPrefs.SetInt ("CareerLevel", 1);
		PlayerPrefs.SetInt ("rewardedcash", 250);
		ResultScript result = Results ();
		Frames (5);
		Assert.Equal ("234", result.MoneyDis.text);
		Assert.Equal ("12", result.MoneyHs.text);
		Assert.Equal ("300", result.MoneyOT.text);
		Assert.Equal ("796", result.Totalcashearned.text);
		Assert.Equal (1796, PlayerPrefs.GetInt ("TotalCoins"));

		// A time trial after that career win: its level timer stays off, and it earns no career reward.
		Race (0).speed = 200;
		GameObject.Find ("LevelTimer").SetActive (false);
		Frames (20);
		Application.LoadLevel ("LevelResults");
		result = Results ();
		Frames (1);
		// Only 7 coins of run earnings are added, so 1796 becomes 1803.
		Assert.Equal ("7", result.Totalcashearned.text);
		Assert.Equal (1803, PlayerPrefs.GetInt ("TotalCoins"));

		// Restart must turn a timeScale of 0 back to 1; it loads "Gameplay", which is recorded as
		// written and differs from GamePlay only in case.
		Time.timeScale = 0;
		result.Restart ();
		Assert.Equal ("Gameplay", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		result.careernext ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		result.home ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// Wires a ResultScript to seven fresh labels and runs no frame, so each caller decides when
	/// its Awake and Start run.
	/// </summary>
	static ResultScript Results ()
	{
		ResultScript result = Add<ResultScript> ("Results");
		result.distance = Label ();
		result.highspeedText = Label ();
		result.overtaketext = Label ();
		result.Totalcashearned = Label ();
		result.MoneyHs = Label ();
		result.MoneyDis = Label ();
		result.MoneyOT = Label ();
		return result;
	}
}
