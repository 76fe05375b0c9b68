/*
 * Draws a level picker of ten buttons with immediate-mode GUI. A button loads its level's scene
 * only when the saved unlock count reaches that level's number. The count is read from PlayerPrefs
 * once in Start and used by every OnGUI pass.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	
	/// <summary>
	/// The saved count of unlocked levels, read when the picker starts.
	/// </summary>
	int levelsUnlocked;
	
	void Start () {
		// GetInt returns 0 when the key is absent, so on a fresh install only level 1 opens. Later
		// changes to the saved value are not seen until this component starts again.
		levelsUnlocked = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Rects are rebuilt on each OnGUI call, so they follow the current screen size. Columns sit at
	/// Screen.width/6, /3 and /2, using integer division: 1280 gives 213, 426 and 640. Rows sit at
	/// height/8, /3.5, /2.25 and /1.6: 800 gives 100, about 229, about 356 and 500. Level 10 sits
	/// alone in the middle column.
	/// </summary>
	void OnGUI(){
		
		Rect Level1 = new Rect (Screen.width/6, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect Level2 = new Rect (Screen.width/3, Screen.height/8, Screen.width/8, Screen.height/8);
		Rect Level3 = new Rect (Screen.width/2, Screen.height/8, Screen.width/8, Screen.height/8);
		
		Rect Level4 = new Rect (Screen.width/6, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect Level5 = new Rect (Screen.width/3, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		Rect Level6 = new Rect (Screen.width/2, Screen.height/3.5f, Screen.width/8, Screen.height/8);
		
		Rect Level7 = new Rect (Screen.width/6, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect Level8 = new Rect (Screen.width/3, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		Rect Level9 = new Rect (Screen.width/2, Screen.height/2.25f, Screen.width/8, Screen.height/8);
		
		Rect Level10 = new Rect (Screen.width/3, Screen.height/1.6f, Screen.width/8, Screen.height/8);
		
		// Level 1 has no unlock check and always loads.
		if(GUI.Button(Level1, "LEVEL 1")){ 
			Application.LoadLevel("LEVEL1");
			
		}
		
		if(GUI.Button(Level2, "LEVEL 2")){	
			// The test amounts to levelsUnlocked >= level number: with a count of 4, levels 1 to 4
			// load and levels 5 to 10 ignore the press.
			if ((levelsUnlocked > 1) || (levelsUnlocked == 2)){
			Application.LoadLevel("LEVEL2");
		}
		}
		
		if(GUI.Button(Level3, "LEVEL 3")){	
			if ((levelsUnlocked > 2) || (levelsUnlocked == 3)){
			Application.LoadLevel("LEVEL3");		
		}
		}
		
		if(GUI.Button(Level4, "LEVEL 4")){	
			if ((levelsUnlocked > 3) || (levelsUnlocked == 4)){
			Application.LoadLevel("LEVEL4");	
		}
		}
		
		if(GUI.Button(Level5, "LEVEL 5")){	
			if ((levelsUnlocked > 4) || (levelsUnlocked == 5)){
			Application.LoadLevel("LEVEL5");	
		}
		}
		
		if(GUI.Button(Level6, "LEVEL 6")){	
			if ((levelsUnlocked > 5) || (levelsUnlocked == 6)){
			Application.LoadLevel("LEVEL6");
		}
		}
		
		if(GUI.Button(Level7, "LEVEL 7")){	
			if ((levelsUnlocked > 6) || (levelsUnlocked == 7)){
			Application.LoadLevel("LEVEL7");	
		}
		}
		
		if(GUI.Button(Level8, "LEVEL 8")){	
			if ((levelsUnlocked > 7) || (levelsUnlocked == 8)){
			Application.LoadLevel("LEVEL8");	
		}
		}
		
		if(GUI.Button(Level9, "LEVEL 9")){	
			if ((levelsUnlocked > 8) || (levelsUnlocked == 9)){
			Application.LoadLevel("LEVEL9");	
		}
		}
		
		if(GUI.Button(Level10, "LEVEL 10")){	
			if ((levelsUnlocked > 9) || (levelsUnlocked == 10)){
			Application.LoadLevel("LEVEL10");
		}
		}
		
		
	}
	
}
