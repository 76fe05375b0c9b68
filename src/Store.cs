/*
 * Lays out and animates a screen of GUITextures, then handles taps on it. Start finds each texture
 * by scene object name and resizes its pixel inset through guiControl. It then hides the lock
 * overlays whose unlocks PlayerPrefs already records, and slides every element to its viewport
 * target with iTween on staggered delays. After that, Update sends each fresh left click to
 * MovementControl, where a hit on the home button loads the menu scene. checkLocks reads the lock
 * fields, so it must run after they are found.
 */
using UnityEngine;

public class Store : MonoBehaviour
{

	GUITexture background;
	
	GUITexture home;
	GUITexture moregames;
	GUITexture storetitle;
	/// <summary>
	/// Set from the Inspector, not found in Start. MovementControl also requires it to be active in
	/// the hierarchy before it counts a click as a hit.
	/// </summary>
	public GUITexture adsfreebtn;
	GUITexture next;
	GUITexture noads;
	GUITexture trucks;
	GUITexture levels;

	GUITexture lockTex1;
	GUITexture lockTex2;
	GUITexture lockTex3;

	int nextlevel;
	/// <summary>
	/// Cleared in Start and again in purchaseFailedEvent.
	/// </summary>
	bool onTimeclick;
	bool mgamesclicked;

	/// <summary>
	/// x and y are viewport fractions of the screen, and z sets GUITexture draw order. The locks at
	/// 1.3 therefore draw over the no-ads panel at 1.2, and that panel draws over everything at 1.
	/// </summary>
	Vector3 _titlePos = new Vector3 (0.375f, 0.78f, 1f);
	Vector3 _homepos = new Vector3 (0.025f, 0.12f, 1f);
	Vector3 _MGpos = new Vector3 (0.72f, 0.14f, 1f);
	Vector3 _nextpos = new Vector3 (0.44f, 0.075f, 1f);
	Vector3 _noadspos = new Vector3 (0.3f, 0.45f, 1.2f);
	Vector3 _truckspos = new Vector3 (0.025f, 0.22f, 1f);
	Vector3 _levelspos = new Vector3 (0.56f, 0.22f, 1f);

	Vector3 _lock1pos = new Vector3 (0.4f, 0.4f, 1.3f);
	Vector3 _lock2pos = new Vector3 (0.27f, 0.18f, 1.3f);
	Vector3 _lock3pos = new Vector3 (0.505f, 0.18f, 1.3f);

	void Start ()
	{
		string encodedPublicKey = "YOUR_BILLING_PUBLIC_KEY";

		onTimeclick = false;

		string[] productid = {"com.calvivia.hillclimbtransport3d.noads",
			"com.calvivia.hillclimbtransport3d.unlockalltrucks",
			"com.calvivia.hillclimbtransport3d.unlockalltrucksandlevels"};

		
		#region GUITextures
		// GameObject.Find returns only active objects. Each named object must exist and be active
		// when Start runs, or the guiTexture access throws.
		storetitle = GameObject.Find ("storetitle").guiTexture;
		// The texture's authored inset size is passed with the 1280 by 480 figures just before
		// guiControl.ydashval and guiControl.zval are read. The same call pattern repeats for
		// every element below.
		guiControl.buttoncalculations(storetitle.gameObject.guiTexture.pixelInset.width,storetitle.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		// Both width and height divide Screen.width, so the inset scales with screen width alone
		// and ignores Screen.height.
		storetitle.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		background = GameObject.Find ("BG").guiTexture;
		guiControl.buttoncalculations(background.gameObject.guiTexture.pixelInset.width,background.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		background.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		home = GameObject.Find ("home").guiTexture;
		guiControl.buttoncalculations(home.gameObject.guiTexture.pixelInset.width,home.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		home.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		moregames = GameObject.Find ("moregames").guiTexture;
		guiControl.buttoncalculations(moregames.gameObject.guiTexture.pixelInset.width,moregames.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		moregames.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);
		
		trucks = GameObject.Find ("trucks").guiTexture;
		guiControl.buttoncalculations(trucks.gameObject.guiTexture.pixelInset.width,trucks.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		trucks.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		levels = GameObject.Find ("levels").guiTexture;
		guiControl.buttoncalculations(levels.gameObject.guiTexture.pixelInset.width,levels.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		levels.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		noads = GameObject.Find ("Noads").guiTexture;
		guiControl.buttoncalculations(noads.gameObject.guiTexture.pixelInset.width,noads.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		noads.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		lockTex1 = GameObject.Find ("lock1").guiTexture;
		guiControl.buttoncalculations(lockTex1.gameObject.guiTexture.pixelInset.width,lockTex1.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		lockTex1.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);

		lockTex2 = GameObject.Find ("lock2").guiTexture;
		guiControl.buttoncalculations(lockTex2.gameObject.guiTexture.pixelInset.width,lockTex2.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		lockTex2.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);
		
		lockTex3 = GameObject.Find ("lock3").guiTexture;
		guiControl.buttoncalculations(lockTex3.gameObject.guiTexture.pixelInset.width,lockTex3.gameObject.guiTexture.pixelInset.height, 1280F, 480F);
		lockTex3.pixelInset = new Rect (0, 0, Screen.width / guiControl.ydashval, Screen.width/guiControl.zval);
		// Runs before the tweens, so locks already earned are deactivated before the slide-in.
		checkLocks();

		#endregion

		#region TweenFunctions
		
		// Timeline: background and title finish at 0.5s. Trucks, levels and no-ads start at 0.5s
		// and land at 1.25s. The locks run from 1.0s to 1.75s, and home and more games run from
		// 1.5s to 2.0s.
		iTween.FadeTo (background.gameObject, iTween.Hash ("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
		iTween.MoveTo (storetitle.gameObject, iTween.Hash ("x",_titlePos.x, "y", _titlePos.y, "z",_titlePos.z, 
		                                                          "time", 0.5, "delay", 0, "easetype", "easeOutQuint"));
		iTween.MoveTo (home.gameObject, iTween.Hash ("x", _homepos.x, "y", _homepos.y, "z", _homepos.z,
		                                             "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregames.gameObject, iTween.Hash ("x", _MGpos.x, "y", _MGpos.y, "z", _MGpos.z,
		                                                  "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (trucks.gameObject, iTween.Hash ("x", _truckspos.x, "y", _truckspos.y, "z", _truckspos.z, 
		                                               "time", 0.75, "delay", 0.5, "easetype", "easeOutQuint"));
		
		iTween.MoveTo (levels.gameObject, iTween.Hash ("x", _levelspos.x, "y", _levelspos.y, "z", _levelspos.z, 
		                                               "time", 0.75, "delay", 0.5, "easetype", "easeOutQuint"));

		iTween.MoveTo (noads.gameObject, iTween.Hash ("x", _noadspos.x, "y", _noadspos.y, "z", _noadspos.z, 
		                                              "time", 0.75, "delay", 0.5, "easetype", "easeOutQuint"));
		
		// The locks start half a second after the panels beneath them, so they arrive on top of
		// panels that have already settled.
		iTween.MoveTo (lockTex1.gameObject, iTween.Hash ("x", _lock1pos.x, "y", _lock1pos.y, "z", _lock1pos.z, 
		                                              "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
		
		iTween.MoveTo (lockTex2.gameObject, iTween.Hash ("x", _lock2pos.x, "y", _lock2pos.y, "z", _lock2pos.z, 
		                                                 "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
		
		iTween.MoveTo (lockTex3.gameObject, iTween.Hash ("x", _lock3pos.x, "y", _lock3pos.y, "z", _lock3pos.z, 
		                                                 "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));


#endregion


		// Invoke looks the method up by its string name, so renaming callingadd without changing
		// this string stops the call. It fires once, 1.2s after Start.
		Invoke ("callingadd",1.2f);
	}

	void callingadd()
	{
	}

	void Update ()
	{
		// True only on the frame the press begins, so a held button triggers one hit test.
		if (Input.GetMouseButtonDown (0)) {
			// Input.mousePosition is a Vector3 and converts implicitly to Vector2 here, dropping
			// z. Both it and GetScreenRect use pixels from the bottom-left corner.
			MovementControl (Input.mousePosition);
		}
	}

	void OnDisable ()
	{
	

	}


	void MovementControl (Vector2 position)
	{
		#region InAppTexture
		
		// The rectangle test runs before the hierarchy check, and both must pass.
		if(adsfreebtn.GetScreenRect().Contains(position) && adsfreebtn.gameObject.activeInHierarchy)
		{
		}

		#endregion
		// Unlike the button above, this test does not check whether the button is active. The
		// scene named menu must be in the build for LoadLevel to find it.
		if (home.GetScreenRect ().Contains (position)) {
			Application.LoadLevel("menu");
		}
	}

	/// <summary>
	/// Each lock hides on its own condition, so any mix of the three can remain visible.
	/// </summary>
	void checkLocks()
	{
		// GetString returns an empty string for a missing key, so a lock stays visible until the
		// flag is saved as exactly "true".
		if (PlayerPrefs.GetString ("NoAds") == "true") {
						// Unity's bool conversion is false for a null or destroyed object, so a
						// missing lock is skipped instead of throwing.
						if (lockTex1) {
								lockTex1.gameObject.SetActive (false);
						}
				}

		if (PlayerPrefs.GetString (gameEnum.Truck2UnLocked) == "true" &&
						PlayerPrefs.GetString (gameEnum.Truck3UnLocked) == "true" &&
						PlayerPrefs.GetString (gameEnum.Truck4UnLocked) == "true" &&
						PlayerPrefs.GetString (gameEnum.Truck5UnLocked) == "true" &&
						PlayerPrefs.GetString (gameEnum.Truck6UnLocked) == "true" &&
						PlayerPrefs.GetString (gameEnum.Truck7UnLocked) == "true") {
						if (lockTex2) {
								lockTex2.gameObject.SetActive (false);
						}
				}

		// GetInt returns 0 for a missing key. With all six truck flags true but LevelsUnlocked at
		// 14, lockTex2 hides while lockTex3 stays; at 15 both hide.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) >= 15 &&
			PlayerPrefs.GetString (gameEnum.Truck2UnLocked) == "true" &&
			PlayerPrefs.GetString (gameEnum.Truck3UnLocked) == "true" &&
			PlayerPrefs.GetString (gameEnum.Truck4UnLocked) == "true" && 
			PlayerPrefs.GetString (gameEnum.Truck5UnLocked) == "true" &&
			PlayerPrefs.GetString (gameEnum.Truck6UnLocked) == "true" &&
			PlayerPrefs.GetString (gameEnum.Truck7UnLocked) == "true") {
			if (lockTex3) {
				lockTex3.gameObject.SetActive (false);
			}
		}
	}

	
	#region API CallBacks
	/// <summary>
	/// Clearing onTimeclick here leaves it in the same state Start set.
	/// </summary>
	void purchaseFailedEvent(string error, int errr) {
		onTimeclick = false;
		string[] productid = {"com.calvivia.hillclimbtransport3d.noads",
			"com.calvivia.hillclimbtransport3d.unlockalltrucks",
			"com.calvivia.hillclimbtransport3d.unlockalltrucksandlevels"};

	}
	
	void queryInventoryFailedEvent(string error) {
	}

	#endregion
}
