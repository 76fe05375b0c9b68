/*
 * Register maps each scene name to a builder in Engine.scenes, and LEVEL1 to LEVEL15 all share
 * Level. FirstScene builds GameControl with its Menusounds and OBMENOInApps children. Each scene
 * builder starts with Cam and then builds objects through Obj, Child, Sprite, Button, Gui and
 * Text. It wires the objects into the fields of that screen's script, and objects left out of any
 * field are reached only by name.
 */
using UnityEngine;

/// <summary>
/// The engine's part: each builder lays out what one scene holds, under the names the scripts
/// use, with the components they read. Layout only: no game logic, preference or static is set
/// here. One world unit is one screen pixel; the cameras put world (0,0) at the screen's centre.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// FirstScene hands this same array to OBMENOInApps.allSkus, so both names refer to one array.
	/// </summary>
	public static string[] skus = { "noads", "unlock_all_trucks", "unlock_all_levels", "unlock_trucks_and_levels", "extra_1", "extra_2" };

	public static void Register()
	{
		// These keys are the names that "load" and the scripts pass when they change scene.
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["steeringselection"] = SteeringSelection;
		Engine.scenes["levelselectionpage"] = LevelSelection;
		Engine.scenes["TruckSelection"] = TruckSelection;
		Engine.scenes["Store"] = Store;
		Engine.scenes["settingsnew"] = Settings;
		Engine.scenes["Loading"] = Loading;
		// Fifteen levels match the fifteen entries in the selectlevel arrays; a LEVEL16 would find
		// no builder.
		for (int i = 1; i <= 15; i++)
			Engine.scenes["LEVEL" + i] = Level;
		Engine.scenes["LevelComplete"] = LevelComplete;
		Engine.scenes["GameWon"] = GameWon;
		Engine.scenes["LevelFail"] = LevelFail;
		Engine.scenes["LevelFailed"] = LevelFailed;
	}

	/// <summary>
	/// What the game's first scene holds and keeps through every load.
	/// </summary>
	public static void FirstScene()
	{
		GameObject control = new GameObject("GameControl");
		control.AddComponent<GameControl>();
		control.AddComponent<donotdestroy>();
		GameObject sounds = new GameObject("Menusounds");
		sounds.transform.parent = control.transform;
		// The AudioSource goes on the same object before Menusounds, because Menusounds plays
		// through GetComponent<AudioSource>() on its own object.
		sounds.AddComponent<AudioSource>();
		Menusounds player = sounds.AddComponent<Menusounds>();
		// The clips carry only names, which PlayOneShot writes out as "[sound] button" or "[sound]
		// title".
		player.btnsnd = new AudioClip { name = "button" };
		player.titlesnd = new AudioClip { name = "title" };
		GameObject inApps = new GameObject("OBMENOInApps");
		inApps.transform.parent = control.transform;
		inApps.AddComponent<OBMENOInApps>().allSkus = skus;
	}

	static GameObject Obj(string name, float x, float y, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Child(string name, GameObject parent, float x, float y, float z = 0)
	{
		GameObject go = Obj(name, x, y, z);
		go.transform.parent = parent.transform;
		return go;
	}

	static Texture2D Tex(string name)
	{
		return new Texture2D { name = name };
	}

	/// <summary>
	/// A screen point is the world point minus the camera position. World (0,0) therefore becomes
	/// (640,400), the centre of a 1280x800 screen, and playbtn at (-200,-20) becomes (440,380). The
	/// tag is what Camera.main looks for, and TruckSelection passes z -5 in place of -10.
	/// </summary>
	static void Cam(float z = -10)
	{
		GameObject cam = Obj("MainCamera", -640, -400, z);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	/// <summary>
	/// A sprite with a collider, as the screens' buttons are.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, float z = 0)
	{
		GameObject go = Obj(name, x, y, z);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		// Raycast sizes the box by the transform's localScale, which is why the nxt, prev, Drive,
		// brake and Gear sprites are scaled up as larger targets.
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Button(string name, float x, float y)
	{
		GameObject go = Sprite(name, x, y);
		// Onbtnclick goes on top of the sprite's collider, and this is all that separates a button
		// from a plain Sprite.
		go.AddComponent<Onbtnclick>();
		return go;
	}

	/// <summary>
	/// A GUITexture of the given pixel size at a viewport position; its scale is zero, so its
	/// size is the inset's.
	/// </summary>
	static GUITexture Gui(string name, float x, float y, float width, float height)
	{
		GameObject go = Obj(name, x, y);
		// With zero scale, GetScreenRect is x*1280 plus the inset's x, y*800 plus the inset's y,
		// and the inset's size. Store's adsfreebtn at (0.8,0.8) with 128x72 gives the rect
		// (1024,640,128,72).
		go.transform.localScale = Vector3.zero;
		GUITexture t = go.AddComponent<GUITexture>();
		// The texture takes the object's name, so Show prints a readable texture name.
		t.texture = Tex(name);
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	static TextMesh Text(string name, float x, float y)
	{
		return Obj(name, x, y).AddComponent<TextMesh>();
	}

	static void Menu()
	{
		Cam();
		menuwithsprites menu = Obj("MenuControl", 0, 0).AddComponent<menuwithsprites>();
		menu.blackimage = Sprite("blackimage", 0, 0);
		menu.title = Sprite("title", 0, -20);
		menu.playbtn = Button("playbtn", -200, -20);
		menu.settingsbtn = Button("settingsbtn", -100, -20);
		menu.storebtn = Button("storebtn", 0, -20);
		menu.moregamesbtn = Button("moregamesbtn", 100, -20);
		menu.leaderboardbtn = Button("leaderboardbtn", 200, -20);
		menu.removeadsBTN = Button("RemoveAdsBTN", 300, -20);
		// One object carries both mute and mute_sprite; sprite1 and sprite2 are named soundon and
		// soundoff.
		GameObject sound = Sprite("mute", 500, 300);
		sound.AddComponent<mute>();
		mute_sprite icon = sound.AddComponent<mute_sprite>();
		icon.sprite1 = new Sprite { name = "soundon" };
		icon.sprite2 = new Sprite { name = "soundoff" };
	}

	static void SteeringSelection()
	{
		Cam();
		steeranim anim = Obj("SteerControl", 0, 0).AddComponent<steeranim>();
		anim.homebtn = Button("homebtn", -300, -20);
		anim.nextbtn = Button("steeringnext", 300, -20);
		anim.steerselection_title = Sprite("steerselection_title", 0, -20);
		Steersetting setting = Obj("SteerSetting", 0, 0).AddComponent<Steersetting>();
		setting.rightsteer = Sprite("rightsteer", 150, 0);
		setting.leftsteer = Sprite("leftsteer", -150, 0);
		// steeringbtn is in no script field; it is reached only by name.
		Button("steeringbtn", 0, -150);
	}

	static void LevelSelection()
	{
		Cam();
		// levels gets no fields here; the two buttons are found by name.
		Obj("LevelPicker", 0, 0).AddComponent<levels>();
		Button("backboardbig1", -400, -300);
		Button("UnlockAllLevelsBTN", 400, -300);
	}

	static void TruckSelection()
	{
		Cam(-5);
		SelectCar select = Obj("SelectCar", 0, 0).AddComponent<SelectCar>();
		select.homebtn = Button("homebtn", -500, 300);
		select.storebtn = Button("storebtn", 500, 300);
		select.titlesel = Sprite("titlesel", 0, 300);
		select.scoreBG = Sprite("scoreBG", 300, 300);
		select.UnlockAllTrucksBTN = Button("UnlockAllTrucksBTN", -300, 300);
		select.ScoreTXT = Obj("ScoreTXT", 0.8f, 0.9f).AddComponent<GUIText>();
		select.Bikes = Obj("Bikes", 0, 0);
		for (int i = 1; i <= 5; i++)
			Child("truck" + i, select.Bikes, 30 * (i - 1), 0).AddComponent<carRevolveAnim>().y = 1;
		select.prev = new GUIStyle();
		select.next = new GUIStyle();
		Sprite("nxt", 500, -200).transform.localScale = new Vector3(60, 60, 1);
		Sprite("prev", -500, -200).transform.localScale = new Vector3(60, 60, 1);
		// This makes truck2BUY to truck5BUY at x -150, -50, 50 and 150; there is no truck1BUY.
		for (int i = 2; i <= 5; i++)
			Button("truck" + i + "BUY", 100 * i - 350, -300);
	}

	static void Store()
	{
		Cam();
		Gui("BG", 0, 0, 1280, 480);
		Gui("storetitle", 0.375f, 1.2f, 320, 80);
		Gui("home", -0.3f, 0.12f, 128, 72);
		Gui("moregames", 1.3f, 0.14f, 128, 72);
		Gui("trucks", -0.5f, 0.22f, 400, 120);
		Gui("levels", 1.5f, 0.22f, 400, 120);
		Gui("Noads", 0.3f, -0.5f, 400, 120);
		Gui("lock1", 0.4f, -0.5f, 64, 64);
		Gui("lock2", 0.27f, -0.5f, 64, 64);
		Gui("lock3", 0.505f, -0.5f, 64, 64);
		Obj("StoreControl", 0, 0).AddComponent<Store>().adsfreebtn = Gui("adsfreebtn", 0.8f, 0.8f, 128, 72);
		// This makes buybtn, buybtn1, buybtn2 and buybtn3 at x -300, -100, 100 and 300.
		for (int i = 0; i < 4; i++)
			Button(i == 0 ? "buybtn" : "buybtn" + i, 200 * i - 300, -300);
	}

	static void Settings()
	{
		Cam();
		string[] names = { "settingsBG", "production", "settingsTitle", "timuzlogo", "stuntmania", "G+", "web", "copyright", "FB", "twitter" };
		for (int i = 0; i < names.Length; i++)
			Gui(names[i], 0.05f * i, 0.3f, 100, 50);
		Gui("reset", 0.28f, -0.3f, 128, 71);
		Gui("mute", 0.4f, -0.3f, 128, 71);
		Gui("home", 0.52f, -0.3f, 128, 71);
		Gui("Mgames", 0.64f, -0.3f, 128, 71);
		Obj("SettingsControl", 0, 0).AddComponent<settings>().selectedOverColor = new Color(1, 0.8f, 0, 1);
	}

	static void Loading()
	{
		Cam();
		Loading loading = Obj("LoadingControl", 0, 0).AddComponent<Loading>();
		loading.wheelTexture = Tex("wheel");
		loading.fontStyle = new GUIStyle();
		// The order matters to Loading: the bar texture comes first, then the fill.
		loading.LoadingBar = new Texture[] { Tex("loadingbar"), Tex("loadingfill") };
	}

	static void Level()
	{
		Cam();
		// The main camera carries a Collider, so Body accepts it as a collide or enter argument.
		Camera.main.gameObject.AddComponent<Collider>();

		GameObject truck = Obj("truck", 0, 0, 200);
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<Collider>();
		// The reverse camera starts inactive and has no MainCamera tag, so Camera.main never
		// returns it. JControlledCar.Start copies it into the static reversecamera1.
		GameObject reverse = Child("reversecamera", truck, 0, 50, 190);
		reverse.AddComponent<Camera>();
		reverse.SetActive(false);
		truck.AddComponent<JControlledCar>().reversecamera = reverse;
		Child("sidecoliders", truck, 0, 0, 200).AddComponent<Collider>();

		GameObject panel = Obj("NewPlayareabtns", 0, 0);
		multitouch touch = Obj("TouchControl", 0, 0).AddComponent<multitouch>();
		touch.Gbrake = Gui("Gbrake", 0, 0.05f, 128, 100);
		touch.GDrivee = Gui("GDrivee", 0, 0.05f, 91, 178);
		// Both pedal textures go under NewPlayareabtns, so turning that panel off hides them both.
		touch.Gbrake.transform.parent = panel.transform;
		touch.GDrivee.transform.parent = panel.transform;
		touch.Gbrake1 = Tex("brake1"); touch.Gbrake2 = Tex("brake2"); touch.Gbrake3 = Tex("brake3"); touch.Gbrake4 = Tex("brake4"); touch.Gbrake5 = Tex("brake5");
		touch.GDrivee1 = Tex("drive1"); touch.GDrivee2 = Tex("drive2"); touch.GDrivee3 = Tex("drive3"); touch.GDrivee4 = Tex("drive4"); touch.GDrivee5 = Tex("drive5");
		touch.SteeringHelp = Gui("SteeringHelp", 0, 0.3f, 300, 100);
		touch.Camera1Help = Gui("Camera1Help", 0, 0.6f, 300, 100);
		touch.Camera2Help = Gui("Camera2Help", 0.3f, 0.6f, 300, 100);
		touch.AcceleratorHelp = Gui("AcceleratorHelp", 0.7f, 0.3f, 300, 100);
		// The field is BreakHelp, but the object is named BrakeHelp, which is the name commands
		// must use.
		touch.BreakHelp = Gui("BrakeHelp", 0.6f, 0.3f, 300, 100);
		touch.ForwardGearHelp = Gui("ForwardGearHelp", 0.05f, 0.6f, 300, 100);
		touch.ReverseGearHelp = Gui("ReverseGearHelp", 0.05f, 0.6f, 300, 100);

		GUITexture gearset = Gui("gearset", 0.02f, 0.3f, 160, 213);
		changetexture shifter = gearset.gameObject.AddComponent<changetexture>();
		shifter.gearset = gearset;
		shifter.gear = Obj("gear", 0.02f, 0.3f);
		shifter.gear.transform.localScale = Vector3.zero;

		steering knob = Obj("steering", 200, 600).AddComponent<steering>();
		knob.texture = Tex("knob");
		// The touch wheel reads its local position as GUI pixels and its GUITexture from its
		// world position, so it sits under a parent that brings the world position to zero.
		GameObject wheelBase = Obj("wheelbase", -1000, -600);
		GameObject touchWheel = Child("wheel", wheelBase, 0, 0);
		touchWheel.transform.localPosition = new Vector3(1000, 600, 0);
		// With zero scale and a zero world position, the screen rect is the inset, centred at
		// (1000,200) from the bottom. The local position (1000,600) read as GUI pixels from the
		// top is the same point on an 800-pixel screen.
		touchWheel.AddComponent<GUITexture>().pixelInset = new Rect(936, 136, 128, 128);
		touchWheel.transform.localScale = Vector3.zero;
		touchWheel.AddComponent<multi>().texture = Tex("wheel");
		Sprite("Drive", 450, -300).transform.localScale = new Vector3(80, 80, 1);
		Sprite("brake", 300, -300).transform.localScale = new Vector3(80, 80, 1);
		Sprite("Gear", -450, 250).transform.localScale = new Vector3(80, 80, 1);

		for (int i = 1; i <= 2; i++)
		{
			// This makes cargo1 at x 20 and cargo2 at x 40, both 200 deep like the truck.
			GameObject cargo = Sprite("cargo" + i, 20 * i, 40, 200);
			cargo.AddComponent<Rigidbody>();
			cargo.AddComponent<Objhit>();
		}
		Sprite("platform", 0, -100, 300);
		Sprite("road_DeadPoint", 0, -200, 300);

		GameObject stone = Sprite("stone", 100, 100, 400);
		// The stone's Rigidbody is kinematic, and OnStoneCollision on the separate stonecollider
		// holds the stone as hctstone.
		stone.AddComponent<Rigidbody>().isKinematic = true;
		Sprite("stonecollider", 100, 0, 400).AddComponent<OnStoneCollision>().hctstone = stone;
		for (int i = 1; i <= 5; i++)
			Sprite("trigger" + i, 0, 0, 500 + 100 * i).AddComponent<moveCarNow>();
		maptrigger map = Sprite("maptrigger", 0, 0, 1200).AddComponent<maptrigger>();
		map.truck = truck;
		map.speed = 5;

		WheelCollider wheelCollider = Obj("wheelcollider", -300, 0, 50).AddComponent<WheelCollider>();
		wheelCollider.radius = 20;
		wheelCollider.suspensionDistance = 10;
		Obj("tyre", -300, 0, 50).AddComponent<wheelalign>().corresponding = wheelCollider;
		// The ground box is 20 high, centred at y -35, so its top face is at y -25. That is 25
		// below the wheel collider's centre, whose radius is 20 and suspension 10.
		Sprite("ground", -300, -35, 50).transform.localScale = new Vector3(200, 20, 200);

		GameObject road = Obj("road", 0, -50, 100);
		// The road gets a plain Renderer, whose material is made on first use; Show prints its
		// _MainTex offset.
		road.AddComponent<Renderer>();
		road.AddComponent<textremoving>();
		Sprite("dragbox", -100, 150, 0).AddComponent<Drag>();
	}

	static void LevelComplete()
	{
		Cam();
		levelcomplete_anim screen = Obj("LevelCompleteControl", 0, 0).AddComponent<levelcomplete_anim>();
		screen.nextbtn = Button("nextbtn", 200, -20);
		screen.replaybtn = Button("replaybtn", 0, -20);
		screen.homebtn = Button("homebtn", -200, -20);
		screen.moregamesbtn = Button("moregamesbtn", 400, -20);
		screen.levelcomplete_title = Sprite("levelcomplete_title", 0, -20);
		screen.backboardbg = Sprite("backboardbg", 0, 0);
		screen.leaderboardbtn = Button("leaderboardbtn", -400, 200);
		// Object names differ from field names here: achivementsbtn holds achivementbtn, and
		// fbsharebtn holds facebookBTN.
		screen.achivementsbtn = Button("achivementbtn", 400, 200);
		screen.fbsharebtn = Button("facebookBTN", -400, -200);
		screen.shareBTN = Button("sharebtn", 400, -200);
		screen.scoreDisp = Text("scoreDisp", 0, 100);
		screen.BonusDisp = Text("BonusDisp", 0, 80);
		screen.lvlscoreDisp = Text("lvlscoreDisp", 0, 60);
		screen.goodsscoreDisp = Text("goodsscoreDisp", 0, 40);
		screen.totDispScore = Text("totDispScore", 0, 20);
	}

	static void GameWon()
	{
		Cam();
		gamewin_anim screen = Obj("GameWonControl", 0, 0).AddComponent<gamewin_anim>();
		screen.homebtn = Button("homebtn", -200, -20);
		screen.moregamesbtn = Button("moregamesbtn", 200, -20);
		screen.leaderboardbtn = Button("leaderboardbtn", -400, -20);
		screen.achivementsbtn = Button("achivementbtn", 400, -20);
		screen.gamewin_title = Sprite("gamewin_title", 0, -20);
		screen.scoreDisp = Text("scoreDisp", 0, 100);
		screen.BonusDisp = Text("BonusDisp", 0, 80);
		screen.lvlscoreDisp = Text("lvlscoreDisp", 0, 60);
		screen.goodsscoreDisp = Text("goodsscoreDisp", 0, 40);
	}

	static void LevelFail()
	{
		Cam();
		string[] names = { "BG", "title", "timeup", "nogoods", "levelfailed", "glassbreak", "home", "replay", "mgames" };
		for (int i = 0; i < names.Length; i++)
			Gui(names[i], 0.1f * i, -0.5f, 200, 100);
		Obj("LevelFailControl", 0, 0).AddComponent<levelfail>();
	}

	static void LevelFailed()
	{
		Cam();
		levelfail_anim screen = Obj("LevelFailedControl", 0, 0).AddComponent<levelfail_anim>();
		screen.homebtn = Button("homebtn", -200, -20);
		// resetbtn holds the object named replaybtn.
		screen.resetbtn = Button("replaybtn", 0, -20);
		screen.moregamesbtn = Button("moregamesbtn", 200, -20);
		screen.levelfail_title = Sprite("levelfail_title", 0, -20);
	}
}
