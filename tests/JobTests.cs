using P31;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job that the scripts offer a player, run through the example as a player would.
/// </summary>
public class JobTests : Play
{
	static Color Colour(string name)
	{
		GameObject go = Find(name);
		return go.guiTexture != null ? go.guiTexture.color : go.GetComponent<Renderer>().material.color;
	}

	[Fact]
	public void BackKey()
	{
		Start("Menu");
		Run("click settingsbtn", "key Escape");
		Assert.Equal("Menu", Scene);
		Run("click playbtn", "key Escape");
		Assert.Equal("Menu", Scene);
		Run("click storebtn", "key Escape");
		Assert.Equal("Menu", Scene);
		Run("click playbtn", "click steeringnext", "key Escape");
		Assert.Equal("steeringselection", Scene);
		Run("load LevelComplete", "click nextbtn", "click storebtn", "key Escape");
		Assert.Equal("TruckSelection", Scene);
		Run("key Escape");
		Assert.Equal("levelselectionpage", Scene);
		Run("load LevelComplete", "key Escape");
		Assert.Equal("Menu", Scene);
		GameControl.buttonclicked = GameControl.Gamestates.LEVEL_FAIL_STATE;
		Run("key Escape");
		Assert.Equal("Menu", Scene);
		Run("load LevelComplete", "click replaybtn", "key Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(GameControl.SharedInstance.ingame_back_pressed);
		Run("key Escape");
		Assert.Equal("Loading", Scene);
		Assert.Equal(GameControl.Gamestates.INGAME_STATE, GameControl.buttonclicked);
	}

	[Fact]
	public void OneGameState()
	{
		Start("Menu");
		GameObject first = Find("GameControl");
		Run("load TruckSelection", "load Menu");
		Engine.Build(Scenes.FirstScene);
		Assert.Single(Engine.objects.FindAll(go => go.name == "GameControl"));
		Assert.Same(first.GetComponent<GameControl>(), GameControl.SharedInstance);
	}

	[Fact]
	public void MainMenu()
	{
		Start("Menu");
		Assert.Equal("false", PlayerPrefs.GetString("muteon"));
		Assert.True(PlayerPrefs.HasKey(gameEnum.Score));
		Run("wait 3");
		Assert.Equal(11, Find("playbtn").transform.position.y, 3);
		Assert.Equal(1, Find("playbtn").transform.localScale.x, 3);
		Assert.Equal(1, Colour("playbtn").a, 3);
		Assert.Equal(12.6, Find("title").transform.position.y, 3);
		Assert.Contains("[sound] title", Output);
		Assert.Contains("[sound] button", Output);
		Assert.Contains("runActions page " + gameConfigs.MENU_page, Output);

		PlayerPrefs.SetString("muteon", "true");
		Run("load Menu");
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void ScreenButtons()
	{
		Start("Menu");
		Run("click playbtn");
		Assert.Equal("steeringselection", Scene);
		Assert.Equal(GameControl.Gamestates.contol_selection_state, GameControl.buttonclicked);
		Run("click homebtn");
		Assert.Equal("Menu", Scene);
		Assert.Equal(GameControl.Gamestates.MAIN_MENU_STATE, GameControl.buttonclicked);
		Run("click settingsbtn");
		Assert.Equal("settingsnew", Scene);
		Assert.Equal(GameControl.Gamestates.SETTINGS_STATE, GameControl.buttonclicked);
		Run("load Menu", "click storebtn");
		Assert.Equal("Store", Scene);
		Assert.Equal(0, GameControl.SharedInstance.storeEvent);
		Run("load TruckSelection", "click storebtn");
		Assert.Equal(1, GameControl.SharedInstance.storeEvent);
		Run("load steeringselection", "click steeringnext");
		Assert.Equal("levelselectionpage", Scene);
		Assert.Equal(GameControl.Gamestates.LEVEL_SELECTION_STATE, GameControl.buttonclicked);
		Run("click backboardbig1");
		Assert.Equal("LEVEL1", Scene);
	}

	[Fact]
	public void Mute()
	{
		Start("Menu");
		Run("click mute");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("soundoff", Find("mute").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("true", PlayerPrefs.GetString("muteon"));
		Run("click mute");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("soundon", Find("mute").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("false", PlayerPrefs.GetString("muteon"));
		PlayerPrefs.DeleteAll();
		Run("click mute");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("true", PlayerPrefs.GetString("muteon"));
		PlayerPrefs.SetString("muteon", "true");
		Run("load Menu");
		Assert.Equal("soundoff", Find("mute").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void SteeringSide()
	{
		PlayerPrefs.SetString(Steersetting.SteerSelection, "Left");
		Start("steeringselection");
		Assert.Equal("Right", PlayerPrefs.GetString(Steersetting.SteerSelection));
		Assert.Equal(1, GameControl.SharedInstance.SteeringSelect);
		Assert.False(Find("rightsteer").activeSelf);
		Run("click steeringbtn");
		Assert.Equal("Left", PlayerPrefs.GetString(Steersetting.SteerSelection));
		Assert.Equal(2, GameControl.SharedInstance.SteeringSelect);
		Assert.True(Find("rightsteer").activeSelf);
		Assert.False(Find("leftsteer").activeSelf);
		Run("wait 2");
		Assert.Equal(3.258791, Find("steerselection_title").transform.position.y, 3);
	}

	[Fact]
	public void LevelPicker()
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Start("levelselectionpage");
		Run("click 720 650");
		Assert.Equal("LEVEL3", Scene);
	}

	[Fact]
	public void TruckSelection()
	{
		Start("TruckSelection");
		Run("load Menu", "load TruckSelection", "load Menu", "load TruckSelection");
		Assert.Null(MobileNativeDialog.open);
		Run("load Menu", "load TruckSelection");
		Assert.NotNull(MobileNativeDialog.open);
		Run("yes");
		Assert.Contains("purchaseProduct " + Scenes.skus[1], Output);
		PlayerPrefs.SetInt(gameEnum.Score, 1234);
		Run("wait 0.1");
		Assert.Equal("1234", Find("ScoreTXT").GetComponent<GUIText>().text);
		Run("click nxt", "click nxt", "wait 1");
		Assert.Equal(-60, Find("Bikes").transform.position.x, 3);
		Run("click prev", "wait 1");
		Assert.Equal(-30, Find("Bikes").transform.position.x, 3);
		Assert.NotEqual(Quaternion.identity.w, Find("truck1").transform.rotation.w);
		Assert.True(Find("UnlockAllTrucksBTN").activeSelf);
	}

	[Fact]
	public void BuyTruckWithScore()
	{
		PlayerPrefs.SetInt(gameEnum.Score, 3500);
		Start("TruckSelection");
		Run("click truck2BUY");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.Score));
	}

	[Fact]
	public void PurchaseRequests()
	{
		Start("Menu");
		Run("click RemoveAdsBTN", "load TruckSelection", "click UnlockAllTrucksBTN", "load levelselectionpage", "click UnlockAllLevelsBTN");
		Run("load Store", "click buybtn", "click buybtn1", "click buybtn2", "click buybtn3");
		System.Collections.Generic.List<string> asked = new System.Collections.Generic.List<string>();
		foreach (string line in Output.Split('\n'))
			if (line.StartsWith("[billing] purchaseProduct "))
				asked.Add(line.Split(' ')[2].TrimEnd(':'));
		Assert.Equal(new[] { "noads", "unlock_all_trucks", "unlock_all_levels", "noads", "unlock_all_trucks", "unlock_trucks_and_levels", "unlock_all_levels" }, asked);
		Assert.False(PlayerPrefs.HasKey(gameEnum.Truck2UnLocked));
		Assert.False(PlayerPrefs.HasKey(gameEnum.LevelsUnlocked));
		Assert.False(PlayerPrefs.HasKey(gameConfigs.NoAdsDone));
	}

	[Fact]
	public void PurchaseDelivered()
	{
		Start("Menu");
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = Scenes.skus[3] });
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck7UnLocked));
	}

	[Fact]
	public void StoreScreen()
	{
		Screen.width = 640;
		PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		Start("Store");
		Assert.False(Find("lock1").activeSelf);
		Assert.True(Find("lock2").activeSelf);
		Assert.Equal(new Rect(0, 0, 64, 36), Find("home").guiTexture.pixelInset);
		Run("wait 3");
		Assert.Equal(0.025, Find("home").transform.position.x, 3);
		Assert.Equal(0.12, Find("home").transform.position.y, 3);
		Assert.Equal(0.78, Find("storetitle").transform.position.y, 3);
		Run("click home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void SettingsScreen()
	{
		Screen.width = 640;
		Start("settingsnew");
		GUITexture home = Find("home").guiTexture;
		Assert.Equal(new Rect(0, 0, 64, 35), home.pixelInset);
		Run("wait 4");
		Assert.Equal(0.13, home.transform.position.y, 3);
		Run("press home");
		Assert.Equal(new Color(1, 0.8f, 0, 1), home.color);
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void LoadingScreen()
	{
		Loading.levelName = "TruckSelection";
		Start("Loading");
		Run("wait 5");
		Assert.Equal("Loading", Scene);
		Run("wait 3");
		Assert.Equal("TruckSelection", Scene);
		Assert.Equal(GameControl.Gamestates.VEHICLE_SELECTION_STATE, GameControl.buttonclicked);
	}

	[Fact]
	public void PedalsAndTutorial()
	{
		PlayerPrefs.SetString(Steersetting.SteerSelection, "Right");
		selectedBikeData.selectedbike = "truck3";
		Start("LEVEL1");
		Assert.Equal("brake3", Find("Gbrake").guiTexture.texture.name);
		Assert.Equal("drive3", Find("GDrivee").guiTexture.texture.name);
		Assert.Equal(0.72, Find("Gbrake").transform.localPosition.x, 3);
		Assert.False(Find("AcceleratorHelp").activeSelf);
		Assert.False(Find("NewPlayareabtns").activeSelf);
		Run("set GameControl GameControl.helpCounter 3", "active NewPlayareabtns true", "press 1130 100");
		Assert.True(multitouch.accelG);
		Assert.True(Find("SteeringHelp").activeSelf);
		Assert.Equal(4, GameControl.SharedInstance.helpCounter);
		Run("release");
		Assert.False(multitouch.accelG);
		Run("set GameControl GameControl.helpCounter 8", "press 985 90");
		Assert.True(multitouch.deAccelG);
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialPlayed"));
		Assert.Equal(selectlevel.kkmaxtime, newsmoothfollow.kktotalTime);
	}

	[Fact]
	public void GearShift()
	{
		PlayerPrefs.SetInt("TutorialPlayed", 1);
		Start("LEVEL1");
		Run("press gearset", "release 110 250");
		Assert.Equal("Down", Find("gear").guiTexture.texture.name);
		Assert.True(changetexture.swipegear);
		Assert.True(Find("reversecamera").activeSelf);
		Run("press gearset", "release 110 440");
		Assert.Equal("Up", Find("gear").guiTexture.texture.name);
		Assert.False(changetexture.swipegear);
		Assert.False(Find("reversecamera").activeSelf);
	}

	[Fact]
	public void KnobSteering()
	{
		Start("LEVEL1");
		Run("press 200 250", "drag 250 200");
		Assert.Equal(90, steering.angle, 3);
		Run("release");
		Assert.Equal(0.1, steering.angle, 3);
		Run("press 200 250", "drag 150 200");
		Assert.Equal(-89.9, steering.angle, 3);
	}

	[Fact]
	public void TouchWheelAndFlags()
	{
		Start("LEVEL1");
		Run("touch 940 100 Began");
		Assert.True(multi.isbrak);
		Assert.False(multi.isacc);
		Run("touch 1090 100 Began");
		Assert.True(multi.isacc);
		Run("touch 190 650 Stationary");
		Assert.True(multi.isrev);
		Run("wait 0.1");
		Assert.False(multi.isacc || multi.isbrak || multi.isrev);
		Run("touch 1000 250 Began", "touch 1060 200 Moved");
		Assert.Equal(90, multi.angle, 3);
		Run("touch 940 200 Moved");
		Assert.Equal(-90, multi.angle, 3);
	}

	[Fact]
	public void CargoLost()
	{
		Start("LEVEL1");
		Run("collide cargo1 platform", "collide cargo1 platform");
		Assert.Equal(selectlevel.maxgoods[0] - 1, selectlevel.goodscount);
		Run("collide cargo2 road_DeadPoint");
		Assert.Equal(selectlevel.maxgoods[0] - 2, selectlevel.goodscount);
	}

	[Fact]
	public void LevelComplete()
	{
		PlayerPrefs.SetInt(gameEnum.Score, 100);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		JControlledCar.timeseconds = -45;
		selectlevel.goodscount = 3;
		JControlledCar.currentlevel = 4;
		Start("LevelComplete");
		Assert.Equal(GameControl.Gamestates.WIN_SCREEN_STATE, GameControl.buttonclicked);
		Assert.Equal(800, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(" 200", Find("scoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 300", Find("goodsscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 700", Find("lvlscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 800", Find("totDispScore").GetComponent<TextMesh>().text);
		Assert.Contains("checkAchievments", Output);
		Run("wait 1");
		Assert.DoesNotContain("runActions page " + gameConfigs.LEVELCOMPLETE_page, Output);
		Run("wait 0.3");
		Assert.Contains("runActions page " + gameConfigs.LEVELCOMPLETE_page, Output);
		Run("click nextbtn");
		Assert.Equal("TruckSelection", Scene);
		Assert.Equal(selectlevel.maxgoods[4], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[4], selectlevel.kkmaxtime);
		Assert.Equal("LEVEL5", Loading.levelName);
		Assert.Equal("LEVEL5", selectlevel.kklevelname);
		Assert.Equal(5, JControlledCar.currentlevel);

		selectlevel.goodscount = 0;
		Run("load LevelComplete", "click replaybtn");
		Assert.Equal("Loading", Scene);
		Assert.Equal(selectlevel.maxgoods[4], selectlevel.goodscount);
		Assert.Equal("LEVEL5", Loading.levelName);
	}

	[Fact]
	public void GameWon()
	{
		PlayerPrefs.SetInt(gameEnum.Score, 1000);
		JControlledCar.timeseconds = 20;
		selectlevel.goodscount = 2;
		Start("GameWon");
		Assert.Equal(2200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(" 500", Find("lvlscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 500", Find("BonusDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 200", Find("goodsscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 2200", Find("scoreDisp").GetComponent<TextMesh>().text);
		Assert.Contains("checkAchievments", Output);
	}

	[Fact]
	public void LevelFailTextures()
	{
		Screen.width = 640;
		selectlevel.kkcurrentlevel = 3;
		selectlevel.goodscount = 0;
		Start("LevelFail");
		Assert.Equal(new Rect(0, 0, 100, 50), Find("BG").guiTexture.pixelInset);
		Run("wait 2");
		Assert.Equal(0.5, Find("timeup").transform.position.y, 3);
		Assert.Equal(-0.5, Find("levelfailed").transform.position.y, 3);
		Run("click replay");
		Assert.Equal("Loading", Scene);
		Assert.Equal(selectlevel.maxgoods[2], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[2], selectlevel.kkmaxtime);
		Assert.Equal("LEVEL3", Loading.levelName);
		Run("load LevelFail", "wait 2", "click home");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void LevelFailSprites()
	{
		Start("LevelFailed");
		Run("wait 0.2");
		Assert.Contains("runActions page " + gameConfigs.LEVELFAIL_page, Output);
		Run("wait 2");
		Assert.Equal(-1.26469, Find("homebtn").transform.position.y, 3);
		Assert.Equal(0.8, Find("replaybtn").transform.localScale.x, 3);
		Assert.Equal(1, Colour("levelfail_title").a, 3);
		Assert.Contains("[sound] title", Output);
		Assert.Contains("[sound] button", Output);
	}

	[Fact]
	public void FallingStone()
	{
		Start("LEVEL1");
		Run("enter stonecollider sidecoliders");
		Assert.False(Find("stone").rigidbody.isKinematic);
		Assert.False(Find("stone").rigidbody.IsSleeping());
	}

	[Fact]
	public void RoadTriggers()
	{
		Start("LEVEL1");
		Run("enter trigger2 sidecoliders");
		Assert.True(moveCarNow.startnow2);
		Assert.False(moveCarNow.startnow3);
		Assert.False(Find("trigger2").activeSelf);
		Run("enter trigger5 sidecoliders", "load LEVEL1");
		Assert.False(moveCarNow.startnow5);
	}

	[Fact]
	public void MapTrigger()
	{
		Start("LEVEL1");
		float z = Find("truck").transform.position.z;
		Run("stay maptrigger MainCamera 1");
		Assert.Equal(z + 5, Find("truck").transform.position.z, 2);
	}

	[Fact]
	public void Dragging()
	{
		Start("LEVEL1");
		Run("press dragbox", "drag 600 600", "release");
		Assert.Equal(new Vector3(-40, 200, 0).ToString(), Find("dragbox").transform.position.ToString());
		Run("collide dragbox platform");
		Assert.False(Drag.ishit);
		Run("collide dragbox truck");
		Assert.True(Drag.ishit);
	}

	[Fact]
	public void WheelOnTheGround()
	{
		Start("LEVEL1");
		Run("set wheelcollider WheelCollider.rpm 100", "wait 1");
		Transform tyre = Find("tyre").transform;
		Assert.Equal(-5, tyre.position.y, 3);
		Assert.Equal((Quaternion.Euler(600, 0, 0) * Vector3.up).ToString(), (tyre.rotation * Vector3.up).ToString());
		Run("active ground false", "wait 0.1");
		Assert.Equal(-10, tyre.position.y, 3);
		Run("collide tyre cargo1");
		Assert.Same(tyre, Find("cargo1").transform.parent);
	}

	[Fact]
	public void ScrollingTexture()
	{
		Start("LEVEL1");
		Run("wait 1");
		Assert.Equal(Time.time * 0.5f, Find("road").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 4);
	}
}
