/*
 * Runs a two-position gear lever. A downward drag over gearset sets the "Down" texture, sets
 * swipegear and shows the reverse camera, and an upward drag undoes all three. Touches are read in
 * Update against gearset's hit area, while mouse presses record pos1 and pos2 in OnMouseDown and
 * OnMouseUp for Update to compare. Until TutorialPlayed is 1, shifting down needs helpCounter at 4
 * or more and shifting up needs 6 or more.
 */
using UnityEngine;

public class changetexture : MonoBehaviour {
	public GameObject gear;
	public GUITexture gearset;
	private bool isclicked;
	private bool isdown, isup, isright;
	
	/// <summary>
	/// pos1 is the press point and pos2 the release point. They keep their values between presses,
	/// so the mouse checks in Update run again every frame.
	/// </summary>
	private Vector2 pos1 = new Vector2(0,0), pos2 = new Vector2(0, 0);
	/// <summary>
	/// swipegear is true while the lever is in the down position, and the mouse checks use it to
	/// decide which shift is allowed.
	/// </summary>
	public static bool park, swipegear = false;
	private GameObject breaklight,reversecamera1;
	private static bool yesornot;
	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = true;
		gear.AddComponent<GUITexture>().texture= Resources.Load("Up") as Texture2D;
		// Sizes come from Screen.width using integer division. At a width of 1280, gearset is 160
		// by 213, and gear is a 106 square placed at about x 69.6 and y 142 inside it.
		gearset.guiTexture.pixelInset= new Rect(4.51f ,0 , (Screen.width / 8), (Screen.width / 6));
		gear.guiTexture.pixelInset = new Rect(gearset.pixelInset.width  / 2.3f ,  gearset.pixelInset.height / 1.5f, (Screen.width / 12), (Screen.width / 12));
		swipegear = false;
		park = false;
	}
	
	// Update is called once per frame
	void Update () {
		// This is the mouse path. A press at y 300 released at y 200 gives a difference of 100,
		// which is over 75, so the lever shifts down. The !swipegear guard makes it fire once
		// rather than on every later frame.
		if(pos1.y - pos2.y > 75 && !isright && !swipegear)
		{
			if(PlayerPrefs.GetInt("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 4)
			{
					gear.guiTexture.texture= Resources.Load("Down") as Texture2D;
					gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x , -gearset.pixelInset.height / 10.85f, (Screen.width / 12), (Screen.width / 12));
					isdown = true;
					isup= false;
					swipegear = true;
					// Reaching exactly 4 moves the tutorial on to 5, resets accelerateCounter and
					// swaps the reverse-gear help for the accelerator help. The up shift does the
					// same from 6 to 7.
					if(GameControl.SharedInstance.helpCounter ==4)
					{
						GameControl.SharedInstance.helpCounter = 5;
						GameControl.SharedInstance.accelerateCounter = 0;
						multitouch.SharedInstance.ReverseGearHelp.gameObject.SetActive(false);
						multitouch.SharedInstance.AcceleratorHelp.gameObject.SetActive(true);
					}
					JControlledCar.reversecamera1.gameObject.SetActive(true);
			}
		}
		
		// Shifting back up needs a release at least 80 pixels above the press, and only while
		// swipegear is set.
		if(pos1.y - pos2.y < -80 && !isright && swipegear)
		{
			if(PlayerPrefs.GetInt("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 6)
			{
					gear.guiTexture.texture= Resources.Load("Up") as Texture2D;
					gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x , gearset.pixelInset.height / 1.5f, (Screen.width / 12), (Screen.width / 12));
					isup = true;
					isdown = false;
					swipegear = false;
					if(GameControl.SharedInstance.helpCounter ==6)
					{
						GameControl.SharedInstance.helpCounter = 7;
						GameControl.SharedInstance.accelerateCounter = 0;
							multitouch.SharedInstance.ForwardGearHelp.gameObject.SetActive(false);
						multitouch.SharedInstance.AcceleratorHelp.gameObject.SetActive(true);
					}
					JControlledCar.reversecamera1.gameObject.SetActive(false);
			}
		}
		
		// This is the touch path. pos1 is set only by a touch that begins inside gearset, and each
		// Moved phase inside it is measured against that start.
		if (Input.touches.Length > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
					if (gearset.guiTexture.HitTest(Input.GetTouch(i).position)) {
						if (Input.GetTouch (i).phase == TouchPhase.Began) {
							pos1 = Input.GetTouch (i).position;
						}
						if (Input.GetTouch (i).phase == TouchPhase.Moved) {
							
							
							// A move of just 2 pixels is enough here. Unlike the mouse path there
							// is no swipegear guard, so every qualifying move repeats the shift.
							// This path also places the down lever at -height/8, where the mouse
							// path uses -height/10.85.
							if (pos1.y - Input.GetTouch (i).position.y >= 2 && !isright) {
								
								
								if (PlayerPrefs.GetInt ("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 4)
								{
									gear.guiTexture.texture = Resources.Load ("Down") as Texture2D;
									guiControl.buttoncalculations (gear.gameObject.guiTexture.pixelInset.width, gear.gameObject.guiTexture.pixelInset.height, 1280, 480);
									gear.guiTexture.pixelInset = new Rect (gear.guiTexture.pixelInset.x, - gearset.pixelInset.height / 8, (Screen.width / 12), (Screen.width / 12));
									isdown = true;
									isup = false;
									swipegear = true;
									if(GameControl.SharedInstance.helpCounter ==4)
									{
										GameControl.SharedInstance.helpCounter = 5;
										GameControl.SharedInstance.accelerateCounter = 0;
										multitouch.SharedInstance.ReverseGearHelp.gameObject.SetActive(false);
										multitouch.SharedInstance.AcceleratorHelp.gameObject.SetActive(true);
									}
									JControlledCar.reversecamera1.gameObject.SetActive(true);
									
								}
							}
							
							if (pos1.y - Input.GetTouch (i).position.y <= -2 && !isright) {
								
								if (PlayerPrefs.GetInt ("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 6)
								{
									gear.guiTexture.texture = Resources.Load ("Up") as Texture2D;
									gear.guiTexture.pixelInset = new Rect (gear.guiTexture.pixelInset.x, gearset.pixelInset.height / 1.5f, (Screen.width / 12), (Screen.width / 12));
									isup = true;
									isdown = false;
									swipegear = false;
									if(GameControl.SharedInstance.helpCounter ==6)
									{
										GameControl.SharedInstance.helpCounter = 7;
										GameControl.SharedInstance.accelerateCounter = 0;
											multitouch.SharedInstance.ForwardGearHelp.gameObject.SetActive(false);
										multitouch.SharedInstance.AcceleratorHelp.gameObject.SetActive(true);
									}
									JControlledCar.reversecamera1.gameObject.SetActive(false);
							    }
						  }
					}
					}
			
			   }
		 }
	}
	   
	    /// <summary>
	    /// Setting both points to the press position clears the last drag, so Update sees a
	    /// difference of zero until the button is released.
	    /// </summary>
	    void OnMouseDown()
		{
			isclicked = true;
			pos1 = Input.mousePosition;
			pos2 = Input.mousePosition;
		}
	    void OnMouseUp()
		{
			isclicked = false;
			pos2 = Input.mousePosition;
		}
}
