/*
 * Plays each job of the game through the levels that Levels builds, driving frames with Engine.Run
 * and single actions with Send and Trigger. Static fields survive Engine.Load, so the constructor
 * puts every static the tests depend on back to its start before each test. Most timings bracket a
 * moment from both sides, for example 2.9 s followed by 0.2 s around 3 s, so a test fails if the
 * moment moves either way.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the game, with the rules it rests on, played through the example host's
/// levels on the engine stand-in.
/// </summary>
public class Jobs {
	
	/// <summary>
	/// Set into UnityEngine.Random.seed before the level loads, so the spawner's draws repeat from
	/// run to run.
	/// </summary>
	const int seed = 1; // a magnet, not a bomb, comes out at the spawner's first try
	
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test.
	/// leftArrow.carSelect1 is set to 5 because the tests expect the first leftArrow click to land
	/// on car 4.
	/// </summary>
	public Jobs() {
		Levels.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = AudioListener.volume = 1f;
		Engine.mouse = Engine.quit = false;
		AudioMuteToggle.MuteAudio = AudioMuteToggle.strted = 1;
		leftArrow.carSelect1 = 5;
		rotate.carSelection = 1;
		PlayersCarDecision.unlocked4 = false;
		missShootPunish.misht = 0;
	}
	
	/// <summary>
	/// Finds the first object with that name, whether or not it is active, unlike GameObject.Find.
	/// First throws when there is no such object.
	/// </summary>
	static GameObject G(string name) => Engine.scene.First(g => g.name == name);
	static void Send(string name, string message) => Engine.Send(G(name), message);
	static void Click(string name) => Send(name, "OnMouseDown");
	/// <summary>
	/// The player goes first, so rigid's OnTriggerEnter runs before the other object's.
	/// </summary>
	static void Hit(string name) => Engine.Trigger(G("rigid"), G(name));
	static string Text(string name) => G(name).GetComponent<GUIText>().text;
	/// <summary>
	/// Reads the clip field of the source, that is, the last clip a script set on it.
	/// </summary>
	static string Sound(string name) => G(name).GetComponent<AudioSource>().clip.name;
	static void Menu() => Engine.Load(0, false);
	
	/// <summary>
	/// Loading with byScript true sends OnLevelWasLoaded as a scripted load would. The click on
	/// intro gets past the controls screen, which keeps the level frozen until then.
	/// </summary>
	static void Playing() {
		Engine.Load(1, true);
		Click("intro");
	}
	
	/// <summary>
	/// Lists the direct children that are themselves active, in the order they were created.
	/// </summary>
	static string[] Shown(string parent) =>
		Engine.scene.Where(g => g.transform.parent == G(parent).transform && g.activeSelf).Select(g => g.name).ToArray();
	
	// What the spawner has out, at which point.
	static string[] Spawned() =>
		Engine.scene.Where(g => g.activeSelf && g.transform.position.z == 30 && g.name.EndsWith("(Clone)"))
			.Select(g => g.name + " " + g.transform.position.x).ToArray();
	
	[Fact]
	public void SplashShowsThreeSecondsOnTheFirstMenuOnly() {
		Menu();
		Engine.Run(2.9f);
		Assert.True(G("Splash").activeSelf);
		Engine.Run(0.2f);
		Assert.False(G("Splash").activeSelf);
		// A second Menu load must not bring the splash back.
		Menu();
		Engine.Run(0.1f);
		Assert.False(G("Splash").activeSelf);
	}
	
	[Fact]
	public void MuteFlipsTheVolumeAndOffIconWhichALoadKeeps() {
		Menu();
		Click("mute");
		Assert.Equal((0, 0f, true), (AudioMuteToggle.MuteAudio, AudioListener.volume, G("Off").activeSelf));
		// The mute state is held in a static, so reloading the menu keeps the Off icon shown.
		Menu();
		Assert.True(G("Off").activeSelf);
		Click("mute");
		Assert.Equal((1, 1f, false), (AudioMuteToggle.MuteAudio, AudioListener.volume, G("Off").activeSelf));
	}
	
	[Fact]
	public void LeftArrowShowsTheChosenCarAloneAndWrapsBelowCarOne() {
		Menu();
		Click("leftArrow");
		Assert.Equal(4, rotate.carSelection);
		Assert.Equal(new[] { "car4" }, Shown("cars"));
		// Four more clicks go once round all four cars and come back to car 4.
		for (int i = 0; i < 4; i++) Click("leftArrow");
		Assert.Equal((4, 4), (leftArrow.carSelect1, rotate.carSelection));
		Assert.Equal(new[] { "car4" }, Shown("cars"));
	}
	
	[Fact]
	public void StartPlaysAnUnlockedCarAndWarnsOfALockedOne() {
		Menu();
		Engine.Run(0.02f);
		Click("start");
		Assert.Equal(1, Application.loadedLevel);
		Click("exit");
		// Car 4 is still locked here, since the constructor cleared unlocked4. The Warning is
		// asserted shown at 2.4 s after the second start click and hidden 0.2 s later.
		Click("leftArrow");
		Engine.Run(0.02f);
		Click("start");
		Engine.Run(1f);
		Click("start");
		Engine.Run(1.4f);
		Assert.True(G("Warning").activeSelf);
		Engine.Run(0.2f);
		Assert.False(G("Warning").activeSelf);
		Assert.Equal(0, Application.loadedLevel);
		PlayersCarDecision.unlocked4 = true;
		Engine.Run(0.02f);
		Click("start");
		Assert.Equal(1, Application.loadedLevel);
	}
	
	[Fact]
	public void MagnetShopSellsTwoForAHundredAndFiftyElseShowsNotEnough() {
		Menu();
		// With 299 gold, one purchase costs 150 and leaves 149, which is too little for the second
		// purchase. NotEnough is still shown at 0.46 s and hidden by 0.52 s.
		PlayerPrefs.SetInt("TotalGold", 299);
		Click("buyMagnets");
		Assert.Equal((2, 149), (PlayerPrefs.GetInt("remMagnet"), PlayerPrefs.GetInt("TotalGold")));
		Click("buyMagnets");
		Assert.Equal((2, 149), (PlayerPrefs.GetInt("remMagnet"), PlayerPrefs.GetInt("TotalGold")));
		Engine.Run(0.46f);
		Assert.True(G("NotEnough").activeSelf);
		Engine.Run(0.06f);
		Assert.False(G("NotEnough").activeSelf);
	}
	
	[Fact]
	public void ResetClearsEverySavedKey() {
		Menu();
		PlayerPrefs.SetInt("TotalGold", 5);
		PlayerPrefs.SetInt("level", 3);
		Click("reset");
		Assert.Empty(Engine.prefs);
	}
	
	[Fact]
	public void GetCoinsSetsTheTotal() {
		Menu();
		PlayerPrefs.SetInt("TotalGold", 5);
		Click("getCoins");
		Assert.Equal(35261, PlayerPrefs.GetInt("TotalGold"));
	}
	
	[Fact]
	public void QuitEndsTheRun() {
		Menu();
		Click("quit");
		Assert.True(Engine.quit);
	}
	
	[Fact]
	public void PlayLevelWaitsFrozenBehindTheControlsIntro() {
		Engine.Load(1, true);
		// Loading the play level alone freezes time at 0 until the intro is clicked.
		Assert.Equal(0f, Time.timeScale);
		// It is cleared first, so the assertion after the click shows that the click is what sets
		// it.
		rigidEx.MoveObj = false;
		Click("intro");
		Assert.Equal((1f, true), (Time.timeScale, rigidEx.MoveObj));
		Assert.False(G("Intrface").activeSelf || G("skip").activeSelf || G("intro").activeSelf);
	}
	
	[Theory]
	[InlineData(4, "challenge5")]
	[InlineData(20, null)]
	public void DailyChallengeShowsTheSavedLevelsImageAlone(int level, string image) {
		PlayerPrefs.SetInt("level", level);
		Engine.Load(1, true);
		// Level 4 shows challenge5, and level 20 shows no image at all, only OkButton and price.
		Assert.Equal(new[] { image, "OkButton", "price" }.Where(n => n != null), Shown("challenge"));
	}
	
	[Fact]
	public void PlayCasualHidesTheChallengeAndUnfreezes() {
		// It is set beforehand, so the assertion shows that the load clears it.
		playCasual.rejectedChallenge = true;
		Engine.Load(1, true);
		Assert.False(playCasual.rejectedChallenge);
		Click("casual");
		Assert.Equal((true, 1f), (playCasual.rejectedChallenge, Time.timeScale));
		Assert.False(G("casual").activeSelf || G("challenge").activeSelf);
	}
	
	[Fact]
	public void SpawnerBringsThingsOutOnTimeAtTheirPoints() {
		UnityEngine.Random.seed = seed;
		Playing();
		// Nothing is out at 6.9 s, and the first bullet holder appears by 7.1 s at point 4. A gold
		// package follows by 11.1 s, and a bomb appears between 16.9 s and 17.1 s at point 3. By
		// 29.1 s three things are out.
		Engine.Run(6.9f);
		Assert.Empty(Spawned());
		Engine.Run(0.2f);
		Assert.Equal(new[] { "bulletHolder1(Clone) 4" }, Spawned());
		Engine.Run(4f);
		Assert.Equal(new[] { "bulletHolder1(Clone) 4", "GoldPackageR2l(Clone) 4" }, Spawned());
		Engine.Run(5.8f);
		Assert.DoesNotContain("bomb(Clone) 3", Spawned());
		Engine.Run(0.2f);
		Assert.Contains("bomb(Clone) 3", Spawned());
		Engine.Run(12f);
		Assert.Equal(new[] { "bomb(Clone) 3", "bulletHolder1(Clone) 3", "Magnet(Clone) 4" }, Spawned());
	}
	
	[Fact]
	public void CameraFollowsThePlayerUntilACrash() {
		Playing();
		Engine.Run(0.02f);
		// The camera is compared to 3 decimal places: 4.75 after one frame, and the same value 0.1
		// s after the crash.
		Assert.Equal(4.75f, G("Camera").transform.position.y, 3);
		Hit("Cube");
		Engine.Run(0.1f);
		Assert.Equal(4.75f, G("Camera").transform.position.y, 3);
	}
	
	[Theory]
	[InlineData("Cube", "Accident", 2f)]
	[InlineData("BombBall", "explosion", 2f)]
	[InlineData("car1e(Clone)", "Accident", 1f)]
	public void CrashStopsThePlayerThenFreezesBehindSaveMe(string obstacle, string sound, float delay) {
		Playing();
		Assert.False(G("Fire").activeSelf || G("SaveMe").activeSelf);
		Hit(obstacle);
		Assert.Equal((false, sound, true), (rigidEx.MoveObj, Sound("rigid"), G("Fire").activeSelf));
		// Of the three obstacles, only the bomb ball hides when it is hit.
		Assert.Equal(obstacle != "BombBall", G(obstacle).activeSelf);
		// SaveMe must still be hidden 0.1 s before the delay and shown, with time frozen, 0.1 s
		// after it.
		Engine.Run(delay - 0.1f);
		Assert.Equal((1f, false), (Time.timeScale, G("SaveMe").activeSelf));
		Engine.Run(0.2f);
		Assert.Equal((0f, true), (Time.timeScale, G("SaveMe").activeSelf));
	}
	
	[Fact]
	public void PickupsPowerUpPayAPackAndMagnetize() {
		UnityEngine.Random.seed = seed;
		Playing();
		Hit("spl1(Clone)");
		Assert.Equal(("powerUp", 0, true), (Sound("rigid"), rigidEx.splFactor, G("LightEnergy").activeSelf));
		Hit("goldBox(Clone)");
		Assert.Equal("GoldBulk", Sound("rigid"));
		int pack = int.Parse(Text("tempGoldCoins"));
		// The gold pack pays between 15 and 29 coins.
		Assert.InRange(pack, 15, 29);
		Engine.Run(3.1f);
		Assert.Equal(("", true), (Text("tempGoldCoins"), G("LightEnergy").activeSelf));
		Engine.Run(2f);
		Assert.Equal((1, false), (rigidEx.splFactor, G("LightEnergy").activeSelf));
		// By then the magnet pickup has spawned, and it is hit 29.1 s into the run. Its effect is
		// still on 11.9 s later and has ended 0.2 s after that.
		Engine.Run(24f);
		Hit("Magnet(Clone)");
		Assert.Equal((true, false), (rigidEx.magnetRef, G("Magnet(Clone)").activeSelf));
		Engine.Run(11.9f);
		Assert.True(rigidEx.magnetRef);
		Engine.Run(0.2f);
		Assert.False(rigidEx.magnetRef);
		Click("exit");
		// The 41.2 s played add 4 to the pack's coins in the bank.
		Assert.Equal(4 + pack, PlayerPrefs.GetInt("TotalGold"));
	}
	
	[Fact]
	public void CoinCounterShowsTheRunsCoins() {
		Playing();
		Hit("Gold");
		Engine.Run(0.02f);
		Assert.Equal("1", Text("coins"));
	}
	
	[Fact]
	public void ReloadAndExitBankPlayedSecondsOverTenAndTheRunsCoins() {
		Playing();
		Hit("Gold");
		Engine.Run(25f);
		Click("pause");
		// The pause menu objects are kept before the reload, because the reload builds a fresh
		// scene whose exit is a different object.
		var menu = new[] { G("exit"), G("resume"), G("reload") };
		Click("reload");
		// 25 s of play and one gold coin bank 3. After the reload, 10.1 s more bank 1, which makes
		// 4.
		Assert.Equal(3, PlayerPrefs.GetInt("TotalGold"));
		Assert.Equal("btn", menu[2].GetComponent<AudioSource>().clip.name);
		Assert.DoesNotContain(menu, g => g.activeSelf);
		Assert.Equal((1, 0f, false), (Application.loadedLevel, Time.timeScale, G("exit") == menu[0]));
		Click("intro");
		Engine.Run(10.1f);
		Click("exit");
		Assert.Equal((4, 0, 1f), (PlayerPrefs.GetInt("TotalGold"), Application.loadedLevel, Time.timeScale));
	}
	
	[Fact]
	public void PauseFreezesAndShowsItsMenuResumeUndoesIt() {
		Playing();
		var menu = new[] { "exit", "reload", "resume" };
		Assert.DoesNotContain(menu, n => G(n).activeSelf);
		Click("pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.All(menu, n => Assert.True(G(n).activeSelf));
		Click("resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.DoesNotContain(menu, n => G(n).activeSelf);
	}
	
	[Fact]
	public void HoldingTheButtonDoublesTheSpeedButLeavesAPause() {
		Playing();
		Engine.mouse = true;
		Engine.Run(0.02f);
		Assert.Equal(2f, Time.timeScale);
		Engine.mouse = false;
		Engine.Run(0.02f);
		Assert.Equal(1f, Time.timeScale);
		Click("pause");
		// Holding the button while paused must leave the time scale at 0.
		Engine.mouse = true;
		Engine.Run(0.02f);
		Assert.Equal(0f, Time.timeScale);
	}
	
	[Fact]
	public void ATouchBlastsWhileOneIsLeftElseSoundsOutOfAmmo() {
		Playing();
		Assert.Equal((1, "1"), (PlayerPrefs.GetInt("remFire"), Text("blast")));
		// The touch is added before the frame, because Run clears touches after Update. The second
		// touch, with no ammo left, sounds OutAmmo, and desAll clears within 2 s.
		Engine.touches.Add(new Touch { phase = TouchPhase.Began });
		Engine.Run(0.02f);
		Assert.Equal(("blast", "0", true, 0), (Sound("blast"), Text("blast"), destroyAll.desAll, PlayerPrefs.GetInt("remFire")));
		Engine.touches.Add(new Touch { phase = TouchPhase.Began });
		Engine.Run(0.02f);
		Assert.Equal(("OutAmmo", "0", true), (Sound("blast"), Text("blast"), destroyAll.desAll));
		Engine.Run(2f);
		Assert.Equal((false, 0), (destroyAll.desAll, PlayerPrefs.GetInt("remFire")));
	}
	
	[Fact]
	public void FirstManualMagnetIsFreeAndLastsFifteenSeconds() {
		Playing();
		Assert.Equal((1, "1"), (PlayerPrefs.GetInt("remMagnet"), Text("magnet")));
		Click("magnet");
		Assert.Equal((0, "0", true), (PlayerPrefs.GetInt("remMagnet"), Text("magnet"), manualMag.MagnetEnabled));
		// The magnet lasts from 14.9 s to 15.1 s. A later click with no magnets left does not turn
		// it back on.
		Engine.Run(14.9f);
		Assert.True(manualMag.MagnetEnabled);
		Engine.Run(0.2f);
		Click("magnet");
		Assert.False(manualMag.MagnetEnabled);
	}
	
	[Fact]
	public void FifthMissedShotBringsUpSaveMeAndResetClearsTheCount() {
		Playing();
		// The first four misses leave play running; the fifth brings up SaveMe and freezes time.
		for (int i = 0; i < 4; i++) Send("missedShots", "PunishedForMissShoot");
		Assert.Equal(("4", false, 1f), (Text("missedShots"), G("SaveMe").activeSelf, Time.timeScale));
		Send("missedShots", "PunishedForMissShoot");
		Assert.Equal(("5", true, 0f, false), (Text("missedShots"), G("SaveMe").activeSelf, Time.timeScale, rigidEx.MoveObj));
		Send("missedShots", "reset");
		Assert.Equal(("0", 0), (Text("missedShots"), missShootPunish.misht));
	}
	
	[Fact]
	public void AShotPaysFifteenAndSavedManuallyRestartsTheRun() {
		Playing();
		Hit("Gold");
		Send("rigid", "IncreasedForShoot");
		// One gold coin plus the 15 that a shot pays makes 16.
		Assert.Equal(16, rigidEx.GoldCount);
		Hit("Cube");
		Send("rigid", "SavedManually");
		Assert.Equal((false, true), (G("Fire").activeSelf, rigidEx.MoveObj));
	}
	
	[Fact]
	public void GoldBoxHidesSeventeenSecondsAfterItsTimerRestartsWhenTaken() {
		Playing();
		Engine.Run(10f);
		// The gold box is the first object here, so its own OnTriggerEnter runs first. It was
		// taken at 10 s, so it must stay until 16.9 s after being reactivated and be gone by 17.1
		// s.
		Engine.Trigger(G("goldBox(Clone)"), G("rigid"));
		Assert.False(G("goldBox(Clone)").activeSelf);
		G("goldBox(Clone)").SetActive(true); // as a spawner would bring it back
		Engine.Run(16.9f);
		Assert.True(G("goldBox(Clone)").activeSelf);
		Engine.Run(0.2f);
		Assert.False(G("goldBox(Clone)").activeSelf);
	}
	
	[Fact]
	public void ObstacleHidesWhenACubeEntersItsTrigger() {
		Playing();
		// Gold entering the trigger leaves the obstacle, and only the Cube hides it.
		Engine.Trigger(G("obstacleTrigger"), G("Gold"));
		Assert.True(G("obstacle").activeSelf);
		Engine.Trigger(G("obstacleTrigger"), G("Cube"));
		Assert.False(G("obstacle").activeSelf);
	}
	
	[Fact]
	public void CircleSlidesRightThenReturnsAfterThreeSeconds() {
		Playing();
		Engine.Run(0.02f);
		Send("circle", "negatefifteen");
		Assert.InRange(G("circle").transform.position.x, 0f, 0.0001f);
		Assert.Equal(.54f, G("circle").transform.position.y);
		// By 140.1 s the circle has moved right by at least 0.07. It is still there 2.8 s later
		// and back at x = 0 after 0.3 s more.
		Engine.Run(140.1f);
		Assert.True(G("circle").transform.position.x >= 0.07f);
		Engine.Run(2.8f);
		Assert.True(G("circle").transform.position.x >= 0.07f);
		Engine.Run(0.3f);
		Assert.Equal(0f, G("circle").transform.position.x);
	}
}
