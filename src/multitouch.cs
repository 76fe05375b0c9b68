/*
 * Turns touches, the left mouse button and the arrow keys into two static flags, accelG and
 * deAccelG, for other scripts to read. Update clears both flags at the start of each frame, and
 * they are set again only while input lands on the GDrivee or Gbrake pedal or an arrow key is
 * held. The same input also moves a tutorial forward through
 * GameControl.SharedInstance.helpCounter, and pressing the brake at step 8 stores TutorialPlayed =
 * 1. Start must run before any input is handled, because it finds and sizes the help textures,
 * picks and places the pedal textures, and finds the "NewPlayareabtns" object that MovementControl
 * reads.
 */
using System;
using UnityEngine;

public class multitouch : MonoBehaviour
{
	public GUITexture SteeringHelp;
	public GUITexture Camera1Help;
	public GUITexture Camera2Help;
	public GUITexture AcceleratorHelp;
	public GUITexture BreakHelp;
	public GUITexture ForwardGearHelp;
	public GUITexture ReverseGearHelp;
	/// <summary>
	/// True only for the frame in which some input presses the accelerator, because Update resets
	/// it before reading input.
	/// </summary>
	public static bool accelG;
	/// <summary>
	/// Works the same way as accelG, but for the brake pedal or the down arrow.
	/// </summary>
	public static bool deAccelG;

	public static bool gearG;
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	/// <summary>
	/// The number in each name matches the "truck" number in selectedBikeData.selectedbike that
	/// Start uses to pick this texture.
	/// </summary>
	public Texture2D GDrivee1,GDrivee2,GDrivee3,GDrivee4,GDrivee5;
	public Texture2D Gbrake1,Gbrake2,Gbrake3,Gbrake4,Gbrake5;
	private GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
	private bool Released;
    public static GameObject controls;
    /// <summary>
    /// Caches the result of the SharedInstance lookup.
    /// </summary>
    private static multitouch _instance;
    /// <summary>
    /// The reference resolution that scaledRect scales from.
    /// </summary>
    static float customWidth = 1280f;
    static float customHeight = 800f;
    /// <summary>
    /// Shared by every scaledRect call and overwritten each time.
    /// </summary>
    private static Rect returnRect;
	

    /// <summary>
    /// Looks up the instance lazily with FindObjectOfType the first time and returns the cached
    /// value after that. If the scene has no multitouch, it returns null and searches again on the
    /// next call.
    /// </summary>
    public static multitouch SharedInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(multitouch)) as multitouch;
            }
            return _instance;
        }
    }

    /// <summary>
    /// Scales each value from the 1280x800 reference to the current screen. On a 1920x1080 screen,
    /// width 128 becomes 128*1920/1280 = 192 and height 80 becomes 80*1080/800 = 108. Start passes
    /// x = y = 0, so only the size changes there.
    /// </summary>
    public static Rect scaledRect(float x, float y, float width, float height)
    {

        x = (x * Screen.width / customWidth);
        y = (y * Screen.height / customHeight);
        width = (width * Screen.width / customWidth);
        height = (height * Screen.height / customHeight);
        returnRect = new Rect(x, y, width, height);
        return returnRect;
    }
	
	/// <summary>
	/// Takes a position in screen pixels and tests it against the screen rect of each pedal
	/// separately. If the rects overlap, one point can set both flags. Nothing happens unless
	/// controls is active in the hierarchy.
	/// </summary>
	void MovementControl(Vector2 position){
        if (controls.activeInHierarchy)
        {
            if (GDrivee.GetScreenRect().Contains(position))
            {
                // During the tutorial, the accelerator does nothing until helpCounter reaches 3.
                if (PlayerPrefs.GetInt("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 3)
                {
                    accelG = true;
                    // This pressed scale lasts only for the current frame, because Update sets
                    // localScale back to zero before it reads input.
                    GDrivee.transform.localScale = new Vector3(0, -0.04f, 0);

                    if (SharedInstance.AcceleratorHelp.gameObject.activeSelf)
                    {
                        SharedInstance.AcceleratorHelp.gameObject.SetActive(false);
                    }

                    // These checks run one after another in the same call. At count 3 the counter
                    // becomes 4, so the checks for 5 and 7 don't match, and each odd step fires
                    // only once.
                    if (GameControl.SharedInstance.helpCounter == 3 && PlayerPrefs.GetInt("TutorialPlayed") == 0)
                    {
                        SharedInstance.SteeringHelp.gameObject.SetActive(true);
                        GameControl.SharedInstance.helpCounter = 4;
                    }
                    if (GameControl.SharedInstance.helpCounter == 5 && PlayerPrefs.GetInt("TutorialPlayed") == 0)
                    {
                        SharedInstance.ForwardGearHelp.gameObject.SetActive(true);
                        GameControl.SharedInstance.helpCounter = 6;
                    }
                    if (GameControl.SharedInstance.helpCounter == 7 && PlayerPrefs.GetInt("TutorialPlayed") == 0)
                    {
                        BreakHelp.gameObject.SetActive(true);
                        GameControl.SharedInstance.helpCounter = 8;
                    }
                }
            }
            if (Gbrake.GetScreenRect().Contains(position))
            {
                // During the tutorial, the brake only works once helpCounter has reached 8, which
                // is the step after BreakHelp is shown.
                if (PlayerPrefs.GetInt("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 8)
                {
                    deAccelG = true;
                    Gbrake.transform.localScale = new Vector3(0, -0.03f, 0);

                    // The last tutorial step hides the brake hint, resets the camera timer and
                    // accelerateCounter, and saves TutorialPlayed = 1, so later runs skip all the
                    // tutorial checks.
                    if (GameControl.SharedInstance.helpCounter == 8 && PlayerPrefs.GetInt("TutorialPlayed")!=1)
                    {
                        if (SharedInstance.BreakHelp.gameObject.activeSelf)
                        {
                            SharedInstance.BreakHelp.gameObject.SetActive(false);
                        }
                        newsmoothfollow.ResetTimer();
                        GameControl.SharedInstance.helpCounter = 9;
                        PlayerPrefs.SetInt("TutorialPlayed", 1);
                        GameControl.SharedInstance.accelerateCounter = 0;
                    }
                }
            }
        }
	}

	void Start ()
    {

        
		// The help textures are set up only when the tutorial hasn't been played, or on LEVEL1
		// after it has.
		if(PlayerPrefs.GetInt("TutorialPlayed")==0||(Application.loadedLevelName=="LEVEL1"&&PlayerPrefs.GetInt("TutorialPlayed")==1)){
            SteeringHelp = GameObject.Find("SteeringHelp").guiTexture;
            // Keeps the size of the texture's existing inset, scaled to the screen, and sets its
            // offset to 0,0.
            SteeringHelp.pixelInset = scaledRect(0, 0, SteeringHelp.gameObject.guiTexture.pixelInset.width, SteeringHelp.gameObject.guiTexture.pixelInset.height);

            SteeringHelp.gameObject.SetActive(false);

            AcceleratorHelp = GameObject.Find("AcceleratorHelp").guiTexture;
            AcceleratorHelp.pixelInset = scaledRect(0, 0, AcceleratorHelp.gameObject.guiTexture.pixelInset.width, AcceleratorHelp.gameObject.guiTexture.pixelInset.height);

            AcceleratorHelp.gameObject.SetActive(false);

            BreakHelp = GameObject.Find("BrakeHelp").guiTexture;
            BreakHelp.pixelInset = scaledRect(0, 0, BreakHelp.gameObject.guiTexture.pixelInset.width, BreakHelp.gameObject.guiTexture.pixelInset.height);

            BreakHelp.gameObject.SetActive(false);

            Camera1Help = GameObject.Find("Camera1Help").guiTexture;
            Camera1Help.pixelInset = scaledRect(0, 0, Camera1Help.gameObject.guiTexture.pixelInset.width, Camera1Help.gameObject.guiTexture.pixelInset.height);

            Camera1Help.gameObject.SetActive(false);

            Camera2Help = GameObject.Find("Camera2Help").guiTexture;
            Camera2Help.pixelInset = scaledRect(0, 0, Camera2Help.gameObject.guiTexture.pixelInset.width, Camera2Help.gameObject.guiTexture.pixelInset.height);

            Camera2Help.gameObject.SetActive(false);


            ForwardGearHelp = GameObject.Find("ForwardGearHelp").guiTexture;
            
            ForwardGearHelp.pixelInset = scaledRect(0, 0, ForwardGearHelp.gameObject.guiTexture.pixelInset.width, ForwardGearHelp.gameObject.guiTexture.pixelInset.height);

            ForwardGearHelp.gameObject.SetActive(false);

            ReverseGearHelp = GameObject.Find("ReverseGearHelp").guiTexture;
            ReverseGearHelp.pixelInset = scaledRect(0, 0, ReverseGearHelp.gameObject.guiTexture.pixelInset.width, ReverseGearHelp.gameObject.guiTexture.pixelInset.height);
            ReverseGearHelp.gameObject.SetActive(false);

            // While the tutorial is still running, SteeringSelect 1 or 2 chooses a different set
            // of positions for the brake, accelerator and steering hints.
            if (GameControl.SharedInstance.SteeringSelect == 1 && PlayerPrefs.GetInt("TutorialPlayed")!=1)
            {
                BreakHelp.transform.position = new Vector3(0, .04f, 0);
                AcceleratorHelp.transform.position = new Vector3(0.01f, 0.02f, 0);
                SteeringHelp.transform.position = new Vector3(-.02f, -0.03f, 0);
            }
            else if (GameControl.SharedInstance.SteeringSelect == 2 && PlayerPrefs.GetInt("TutorialPlayed") != 1)
            {
                print("Left");
                BreakHelp.transform.position = new Vector3(-0.67f, .04f, 0);
                AcceleratorHelp.transform.position = new Vector3(-0.66f, 0.02f, 0);
                SteeringHelp.transform.position = new Vector3(0.62f, -0.02f, 0);
            }
        }







		gearG = false;
		// Chooses the pedal texture pair from the selected vehicle string. Any other value leaves
		// the current textures in place and only prints a message.
		if(selectedBikeData.selectedbike == "truck1")
		{
			Gbrake.guiTexture.texture=Gbrake1;
			GDrivee.guiTexture.texture=GDrivee1;
		}
		else if(selectedBikeData.selectedbike == "truck2")
		{
			Gbrake.guiTexture.texture=Gbrake2;
			GDrivee.guiTexture.texture=GDrivee2;
		}
		else if(selectedBikeData.selectedbike == "truck3")
		{	
			Gbrake.guiTexture.texture=Gbrake3;
			GDrivee.guiTexture.texture=GDrivee3;
		}
		else if(selectedBikeData.selectedbike == "truck4")
		{
			Gbrake.guiTexture.texture=Gbrake4;
			GDrivee.guiTexture.texture=GDrivee4;
		}
		else if(selectedBikeData.selectedbike == "truck5")
		{
			Gbrake.guiTexture.texture=Gbrake5;
			GDrivee.guiTexture.texture=GDrivee5;
		}else{
			print("==================GDrivee.guiTexture = Gbrake1;");
		}
		
		// Sizes the pedals from the screen. On 1280x800, the int division 1280/14 gives a GDrivee
		// width of 91 and 800/4.5 gives a height of about 177.8, while Gbrake gets 128x100.
		GDrivee.pixelInset = new Rect(0,0,Screen.width/14,Screen.height/4.5f);
		Gbrake.pixelInset = new Rect(0,0,Screen.width/10,Screen.height/8);
		// With steering on the right, both pedals sit near the right edge (x 0.72 and 0.85).
		// Otherwise they sit near the left edge (x 0.05 and 0.18). GDrivee copies Gbrake's y and z
		// so the two line up.
		if (PlayerPrefs.GetString(Steersetting.SteerSelection) == "Right") {
						Gbrake.transform.localPosition = new Vector3 (0.72f, Gbrake.transform.localPosition.y, Gbrake.transform.localPosition.z);
						GDrivee.transform.localPosition = new Vector3 (0.85f, Gbrake.transform.localPosition.y, Gbrake.transform.localPosition.z);
				} else {
						Gbrake.transform.localPosition = new Vector3 (0.05f, Gbrake.transform.localPosition.y, Gbrake.transform.localPosition.z);
						GDrivee.transform.localPosition = new Vector3 (0.18f, Gbrake.transform.localPosition.y, Gbrake.transform.localPosition.z);
				}

        // Found by name and then hidden. Until something makes it active again, MovementControl
        // ignores pedal input, though the arrow keys still work.
        controls = GameObject.Find("NewPlayareabtns");
        controls.SetActive(false);

    }


    
	/// <summary>
	/// Resetting the flags and scales first makes them show only this frame's input. After that,
	/// every touch, the mouse and the keys are checked, and extra hits on the same pedal just set
	/// the flag to true again.
	/// </summary>
	void Update ()
    {

		accelG = false;
		GDrivee.transform.localScale = new Vector3(0,0,0);
		
		deAccelG = false;
		Gbrake.transform.localScale = new Vector3(0,0,0);
		
		// Set again on every frame before touches are read.
		Input.multiTouchEnabled = true;
        for (int i = 0; i < Input.touchCount; i++)
        {
            MovementControl(Input.touches[i].position);
        }

        // A held left button goes through the same pedal hit test as a touch.
        if (Input.GetMouseButton(0))
        {
            MovementControl(Input.mousePosition);
        }

        // Does the same as the accelerator path but skips the controls check and the scale change,
        // and it hides AcceleratorHelp only while TutorialPlayed is 0.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            if (PlayerPrefs.GetInt("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter >= 3)
            {
                accelG = true;

                if (PlayerPrefs.GetInt("TutorialPlayed") == 0 && SharedInstance.AcceleratorHelp.gameObject.activeSelf)
                {
                    SharedInstance.AcceleratorHelp.gameObject.SetActive(false);
                }
                if (GameControl.SharedInstance.helpCounter == 3 && PlayerPrefs.GetInt("TutorialPlayed") == 0)
                {
                    SharedInstance.SteeringHelp.gameObject.SetActive(true);
                    GameControl.SharedInstance.helpCounter = 4;
                }
                if (GameControl.SharedInstance.helpCounter == 5 && PlayerPrefs.GetInt("TutorialPlayed") == 0)
                {
                    SharedInstance.ForwardGearHelp.gameObject.SetActive(true);
                    GameControl.SharedInstance.helpCounter = 6;
                }
                if (GameControl.SharedInstance.helpCounter == 7 && PlayerPrefs.GetInt("TutorialPlayed") == 0)
                {
                    BreakHelp.gameObject.SetActive(true);
                    GameControl.SharedInstance.helpCounter = 8;
                }
            }
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            // For an int counter, > 7 is the same test as the >= 8 used in MovementControl.
            if (PlayerPrefs.GetInt("TutorialPlayed") == 1 || GameControl.SharedInstance.helpCounter > 7)
            {
                
                deAccelG = true;
                // Finishes the tutorial in the same way as the touch brake path.
                if (GameControl.SharedInstance.helpCounter == 8 && PlayerPrefs.GetInt("TutorialPlayed") != 1)
                {
                    if (SharedInstance.BreakHelp.gameObject.activeSelf)
                    {
                        SharedInstance.BreakHelp.gameObject.SetActive(false);
                    }
                    print("" + PlayerPrefs.GetInt("TutorialPlayed"));
                    newsmoothfollow.ResetTimer();
                    GameControl.SharedInstance.helpCounter = 9;
                    PlayerPrefs.SetInt("TutorialPlayed", 1);
                    GameControl.SharedInstance.accelerateCounter = 0;
                }
            }
        }
	
	}
	
	void  OnMouseDrag (){	
    }
}
