/*
 * Tests that drive the example through Play's commands and pin down the rules its screens and
 * gameplay follow. Play's constructor resets statics and preferences before every test, so each
 * test sets its inputs first and then calls Start. Start loads a scene, and that scene's start
 * code reads whatever was set, so the order matters. Run then feeds input, waits, loads or
 * collisions. The checks read scene names, statics, saved preferences, object activity and
 * positions.
 */
using P31;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : Play
{
	/// <summary>
	/// Each row gives the state and storeEvent in force when Escape is handled, then the scene and
	/// state expected after it. The last row expects the scene to stay Store with state
	/// MAIN_MENU_STATE.
	/// </summary>
	[Theory]
	[InlineData(GameControl.Gamestates.SETTINGS_STATE, 0, "Menu", GameControl.Gamestates.MAIN_MENU_STATE)]
	[InlineData(GameControl.Gamestates.contol_selection_state, 0, "Menu", GameControl.Gamestates.MAIN_MENU_STATE)]
	[InlineData(GameControl.Gamestates.STORE_STATE, 0, "Menu", GameControl.Gamestates.MAIN_MENU_STATE)]
	[InlineData(GameControl.Gamestates.STORE_STATE, 1, "TruckSelection", GameControl.Gamestates.VEHICLE_SELECTION_STATE)]
	[InlineData(GameControl.Gamestates.LEVEL_FAIL_STATE, 0, "Menu", GameControl.Gamestates.MAIN_MENU_STATE)]
	[InlineData(GameControl.Gamestates.LEVEL_SELECTION_STATE, 0, "steeringselection", GameControl.Gamestates.contol_selection_state)]
	[InlineData(GameControl.Gamestates.VEHICLE_SELECTION_STATE, 0, "levelselectionpage", GameControl.Gamestates.LEVEL_SELECTION_STATE)]
	[InlineData(GameControl.Gamestates.WIN_SCREEN_STATE, 0, "Menu", GameControl.Gamestates.MAIN_MENU_STATE)]
	[InlineData(GameControl.Gamestates.MAIN_MENU_STATE, 0, "Store", GameControl.Gamestates.MAIN_MENU_STATE)]
	public void OneEscapeMovesExactlyOneScreenBack(GameControl.Gamestates state, int storeEvent, string scene, GameControl.Gamestates after)
	{
		Start("Store");
		// These are set after the load, so they are the values the Escape handler sees.
		GameControl.buttonclicked = state;
		GameControl.SharedInstance.storeEvent = storeEvent;
		Run("key Escape");
		Assert.Equal(scene, Scene);
		Assert.Equal(after, GameControl.buttonclicked);
	}

	/// <summary>
	/// The rows sit on and just beside 30 and 120 seconds. 29.9 gives 500, both 30 and 120 give
	/// 200, and 120.1 gives 100, so each band includes both its ends.
	/// </summary>
	[Theory]
	[InlineData(29.9f, 500)]
	[InlineData(30f, 200)]
	[InlineData(120f, 200)]
	[InlineData(120.1f, 100)]
	public void TimeBandsIncludeTheirEnds(float seconds, int score)
	{
		// These are set before Start because LevelComplete's figures are read right after it
		// loads. Goods are zero in every row.
		JControlledCar.timeseconds = seconds;
		selectlevel.goodscount = 0;
		Start("LevelComplete");
		Assert.Equal(" " + score, Find("scoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" " + score, Find("BonusDisp").GetComponent<TextMesh>().text);
		// GameWon must repeat the same figure in lvlscoreDisp.
		Run("load GameWon");
		Assert.Equal(" " + score, Find("lvlscoreDisp").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheUnlockedCount()
	{
		// The saved count of 9 is above the replayed level 3, and completing that level must not
		// lower it.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 9);
		JControlledCar.currentlevel = 3;
		Start("LevelComplete");
		Assert.Equal(9, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ShortScoreBuysNothing()
	{
		PlayerPrefs.SetInt(gameEnum.Score, 8999);
		Start("TruckSelection");
		Run("click truck5BUY");
		// An empty string means the unlock key was never written, and the score must stay
		// untouched.
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck5UnLocked));
		Assert.Equal(8999, PlayerPrefs.GetInt(gameEnum.Score));
	}

	static void UnlockTrucks(int last)
	{
		// Keys start at Truck2, so truck 1 is never written. With last 7, six keys are set.
		for (int i = 2; i <= last; i++)
			PlayerPrefs.SetString("Truck" + i + "UnLocked", "true");
	}

	[Fact]
	public void StoreLocks()
	{
		// With trucks 2 to 6 and 15 levels, all three locks show. Adding truck 7 hides lock2 and
		// lock3. Dropping to 14 levels shows lock3 again, while lock2 stays hidden and lock1 stays
		// shown.
		UnlockTrucks(6);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
		Start("Store");
		Assert.True(Find("lock1").activeSelf);
		Assert.True(Find("lock2").activeSelf);
		Assert.True(Find("lock3").activeSelf);
		UnlockTrucks(7);
		// The reload makes Store's start read the changed preferences.
		Run("load Store");
		Assert.False(Find("lock2").activeSelf);
		Assert.False(Find("lock3").activeSelf);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 14);
		Run("load Store");
		Assert.False(Find("lock2").activeSelf);
		Assert.True(Find("lock3").activeSelf);
		Assert.True(Find("lock1").activeSelf);
	}

	[Fact]
	public void LockedLevelDoesNotLoad()
	{
		// With 3 levels unlocked, the screen point at y 522 must not change the scene, while the
		// one at y 650 loads LEVEL1.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Start("levelselectionpage");
		Run("click 293 522");
		Assert.Equal("levelselectionpage", Scene);
		Run("click 293 650");
		Assert.Equal("LEVEL1", Scene);
	}

	[Fact]
	public void LoadingALevelEntersTheGame()
	{
		// Both statics carry the same level name. After 8 seconds the game scene and INGAME_STATE
		// must be in place.
		selectlevel.kklevelname = Loading.levelName = "LEVEL2";
		Start("Loading");
		Run("wait 8");
		Assert.Equal("LEVEL2", Scene);
		Assert.Equal(GameControl.Gamestates.INGAME_STATE, GameControl.buttonclicked);
	}

	[Fact]
	public void PedalsWaitForTheirTutorialStep()
	{
		PlayerPrefs.SetString(Steersetting.SteerSelection, "Right");
		Start("LEVEL1");
		// At a helpCounter other than the pedal's own step, neither a touch press nor a held key
		// may set accelG or deAccelG.
		Run("active NewPlayareabtns true", "press 1130 100");
		Assert.False(multitouch.accelG);
		Run("release", "hold UpArrow");
		Assert.False(multitouch.accelG);
		Run("set GameControl GameControl.helpCounter 7", "press 985 90");
		Assert.False(multitouch.deAccelG);
		Run("release", "hold DownArrow");
		Assert.False(multitouch.deAccelG);
		// At step 5, UpArrow shows ForwardGearHelp and advances to 6. At 7, a press and release
		// shows BrakeHelp and advances to 8. DownArrow then hides it and saves TutorialPlayed as
		// 1.
		Run("set GameControl GameControl.helpCounter 5", "hold UpArrow");
		Assert.True(Find("ForwardGearHelp").activeSelf);
		Assert.Equal(6, GameControl.SharedInstance.helpCounter);
		Run("set GameControl GameControl.helpCounter 7", "press 1130 100", "release");
		Assert.True(Find("BrakeHelp").activeSelf);
		Assert.Equal(8, GameControl.SharedInstance.helpCounter);
		Run("hold DownArrow");
		Assert.False(Find("BrakeHelp").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialPlayed"));
	}

	[Fact]
	public void GearShiftFollowsTheTutorialAndTheSwipeThresholds()
	{
		Start("LEVEL1");
		// A release at y 271.5 at step 4 does not shift, and neither does one at y 270 at step 3.
		// Only after step 4 is set and 0.1 seconds pass does swipegear turn true, moving to step
		// 5.
		Run("set GameControl GameControl.helpCounter 4", "press gearset", "release 110 271.5");
		Assert.False(changetexture.swipegear);
		Run("set GameControl GameControl.helpCounter 3", "press gearset", "release 110 270");
		Assert.False(changetexture.swipegear);
		Run("set GameControl GameControl.helpCounter 4", "wait 0.1");
		Assert.True(changetexture.swipegear);
		Assert.Equal(5, GameControl.SharedInstance.helpCounter);
		Assert.True(Find("AcceleratorHelp").activeSelf);
		Assert.False(Find("ReverseGearHelp").activeSelf);
		Run("press gearset", "release 110 426.5");
		Assert.True(changetexture.swipegear);
		// A release at y 426.5 leaves swipegear true. At step 6, y 427 clears it and advances to
		// 7.
		Run("set GameControl GameControl.helpCounter 6", "press gearset", "release 110 427");
		Assert.False(changetexture.swipegear);
		Assert.Equal(7, GameControl.SharedInstance.helpCounter);
		Assert.False(Find("ForwardGearHelp").activeSelf);
	}

	[Fact]
	public void GoodsNeverFallBelowZero()
	{
		selectlevel.goodscount = 0;
		Start("LEVEL1");
		// A cargo hitting road_DeadPoint with zero goods must leave the count at 0, not negative.
		Run("collide cargo1 road_DeadPoint");
		Assert.Equal(0, selectlevel.goodscount);
	}

	/// <summary>
	/// Time running out wins over everything else. Next comes the no-goods flag with zero goods.
	/// Two goods with the flag give levelfailed. The chosen panel ends at y 0.5 and the others at
	/// -0.5.
	/// </summary>
	[Theory]
	[InlineData(0f, 0, true, "timeup")]
	[InlineData(50f, 0, true, "nogoods")]
	[InlineData(50f, 0, false, "levelfailed")]
	[InlineData(50f, 2, true, "levelfailed")]
	public void FailReasonOrder(float timeLeft, int goods, bool noGoodsAtFinish, string reason)
	{
		newsmoothfollow.kktotalTime = timeLeft;
		selectlevel.goodscount = goods;
		JControlledCar.finshpointnogoods = noGoodsAtFinish;
		Start("LevelFail");
		// Two seconds let the panels settle, and positions are compared to three decimal places.
		Run("wait 2");
		foreach (string name in new[] { "timeup", "nogoods", "levelfailed" })
			Assert.Equal(name == reason ? 0.5 : -0.5, Find(name).transform.position.y, 3);
		// Only the nogoods outcome clears the flag. The other rows keep it as given.
		Assert.Equal(noGoodsAtFinish && reason != "nogoods", JControlledCar.finshpointnogoods);
	}

	[Theory]
	[InlineData(0, true, false, 0)]
	[InlineData(1, false, true, 0)]
	[InlineData(2, false, false, 15)]
	[InlineData(4, false, false, 0)]
	public void EachSkuUnlocksItsOwn(int sku, bool noAds, bool trucks, int levels)
	{
		Start("Menu");
		// The event is raised directly once Menu has loaded. Sku 0 unlocks no-ads, 1 unlocks
		// trucks 2 and 7, 2 sets 15 levels, and 4 unlocks none of these.
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = Scenes.skus[sku] });
		Assert.Equal(noAds, PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true");
		Assert.Equal(trucks, PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && PlayerPrefs.GetString(gameEnum.Truck7UnLocked) == "true");
		Assert.Equal(levels, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void NoDialogOnceEveryTruckIsUnlocked()
	{
		UnlockTrucks(7);
		Start("TruckSelection");
		// Four more returns to TruckSelection with every truck unlocked must open no dialog.
		for (int i = 0; i < 4; i++)
			Run("load Menu", "load TruckSelection");
		Assert.Null(MobileNativeDialog.open);
		Assert.False(Find("UnlockAllTrucksBTN").activeSelf);
	}

	[Fact]
	public void PagingStopsAtItsEnds()
	{
		Start("TruckSelection");
		// Paging left from the start keeps clickCount at 0. Six right clicks stop it at 4, with
		// Bikes settling at x -120. Six nxt clicks then stop it at 7.
		Run("click 180 325", "click prev");
		Assert.Equal(0, SelectCar.clickCount);
		for (int i = 0; i < 6; i++)
			Run("click 1155 325");
		Run("wait 1");
		Assert.Equal(4, SelectCar.clickCount);
		Assert.Equal(-120, Find("Bikes").transform.position.x, 3);
		for (int i = 0; i < 6; i++)
			Run("click nxt");
		Assert.Equal(7, SelectCar.clickCount);
	}

	[Fact]
	public void SavedSideKeptOnceTheTutorialIsPlayed()
	{
		// Once the tutorial is played, the saved Left side is kept. It reads as SteeringSelect 2
		// with rightsteer shown.
		PlayerPrefs.SetInt("TutorialPlayed", 1);
		PlayerPrefs.SetString(Steersetting.SteerSelection, "Left");
		Start("steeringselection");
		Assert.Equal(2, GameControl.SharedInstance.SteeringSelect);
		Assert.True(Find("rightsteer").activeSelf);
	}
}
