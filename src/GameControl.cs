/*
 * Tracks the current screen in the static buttonclicked and maps an Escape press to a step back
 * through the menus. Update tests Escape against that state each frame, and most branches set a
 * new state and load its scene by name. In game, Escape pauses by zeroing Time.timeScale.
 * SharedInstance finds the scene's GameControl on first use and caches it.
 */
using UnityEngine;

public class GameControl : MonoBehaviour 
{

		/// <summary>
		/// Cached by SharedInstance, and stays null until the first lookup finds a GameControl.
		/// </summary>
		private static GameControl _instance = null;

		public enum Gamestates
	{
		SPLASH_SCREEN_STATE = 0,
		contol_selection_state = 1,
		MAIN_MENU_STATE = 2,
		LEVEL_SELECTION_STATE = 3,
		VEHICLE_SELECTION_STATE = 4,
		INGAME_STATE = 5,
		SETTINGS_STATE = 6,
		QUIT_STATE = 7,
		STORE_STATE=8,
		ACHIEVEMENT_STATE=9,
		WIN_SCREEN_STATE=10,
		LEVEL_FAIL_STATE=11
		
	}

	public int level_selection_counter;
	public int truck_selection_counter;
	public bool ingame_back_pressed;
    public int helpCounter=1;
	/// <summary>
	/// Static, so the value survives the scene loads that Update triggers.
	/// </summary>
	public static GameControl.Gamestates buttonclicked;
	/// <summary>
	/// Chooses where Escape leads from the store: 0 goes to Menu and 1 to TruckSelection, while any
	/// other value makes Escape do nothing there.
	/// </summary>
	public int storeEvent;
	public int accelerateCounter;
	public int SteeringSelect;
	public static GameControl SharedInstance
	{
				get
				{
						// FindObjectOfType searches the loaded scene, so the search repeats only
						// while no instance has been found.
						if (_instance == null)
				{
							_instance = FindObjectOfType(typeof(GameControl)) as GameControl;
						}
						
						return _instance;
						}
	}

				void Start ()
	{
		helpCounter = 1;
		buttonclicked=Gamestates.SPLASH_SCREEN_STATE;
		}

void Update ()
		{
	
				// The flag stops a second Escape from pausing again, and it stays true until set
				// back to false.
				if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.INGAME_STATE && !ingame_back_pressed) {
						Time.timeScale = 0;
						ingame_back_pressed = true;
				}

				if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.MAIN_MENU_STATE) {
						Debug.Log ("Menu");
				}
		if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.SETTINGS_STATE) {
						print ("back");
						buttonclicked = Gamestates.MAIN_MENU_STATE;
						Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.contol_selection_state) {
				print ("back");
				buttonclicked = Gamestates.MAIN_MENU_STATE;
				Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.STORE_STATE && SharedInstance.storeEvent == 0) {
			buttonclicked = Gamestates.MAIN_MENU_STATE;
			Application.LoadLevel("Menu");
		}
		if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.STORE_STATE &&SharedInstance.storeEvent == 1) {
			buttonclicked = Gamestates.VEHICLE_SELECTION_STATE;
			Application.LoadLevel("TruckSelection");
			// The state is now VEHICLE_SELECTION_STATE, so without this return the check further
			// down would also fire in the same frame and jump on to levelselectionpage.
			return;
		}
		if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.LEVEL_FAIL_STATE) {
			buttonclicked = Gamestates.MAIN_MENU_STATE;
			Application.LoadLevel("Menu");
		}
			
				if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.LEVEL_SELECTION_STATE) {
						buttonclicked = Gamestates.contol_selection_state;
						Application.LoadLevel ("steeringselection");
				}
		

				if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.VEHICLE_SELECTION_STATE) {
						print ("VEHICLE_SELECTION_STATE");
						buttonclicked = Gamestates.LEVEL_SELECTION_STATE;
						Application.LoadLevel ("levelselectionpage");
				}

				if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.WIN_SCREEN_STATE) {
						buttonclicked = Gamestates.MAIN_MENU_STATE;
						Application.LoadLevel ("Menu");
				}

				if (Input.GetKeyDown (KeyCode.Escape) && buttonclicked == Gamestates.SPLASH_SCREEN_STATE) {
						Debug.Log ("Splash");
				}

		}
	
	void OnGUI ()
		{
				switch (buttonclicked) {
				case Gamestates.SPLASH_SCREEN_STATE:
						break;
				
				}
				
		}
	
}
