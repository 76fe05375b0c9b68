/*
 * Shows a spinning wheel and a loading bar that eases toward full, then loads the scene named in
 * the static levelName. Update advances the wheel angle and the progress. OnGUI draws both and
 * turns progress into the whole percent proStatus. Once proStatus passes 99, Update sets the game
 * state matching levelName and loads that scene.
 */
using UnityEngine;

public class Loading:MonoBehaviour {
	
	private GUITexture loadTexture;
	public Texture2D wheelTexture;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float progress;
	private int proStatus;
	private float endProgress;
	public int p,q,r,s,t,v,a,b,c,d;
	
	public static string levelName = string.Empty;
	public GUIStyle fontStyle;
	public Texture[] LoadingBar;
	float min;
	private float angle = 10.0f;
    private Vector2 deltaPivot = Vector2.zero;
	void Start () 
	{
		wheelPosition = new Rect(Screen.width / 2 - Screen.width / 16,  Screen.height / 2.5f, Screen.width / 8f, Screen.width / 8f);
		wheelCenter = new Vector2(wheelPosition.x+wheelPosition.width*0.5f,  Screen.height - wheelPosition.y-wheelPosition.height*0.5f);
		proStatus = 0;
		endProgress = 1.0f;
		fontStyle.fontSize=35;
		fontStyle.normal.textColor = Color.green;
		
	}
	
	
	
	void Update () 
	{
		
		angle += 100 * Time.deltaTime;
		float max=Application.GetStreamProgressForLevel(levelName);
		if(min<=max)
		{
			min++;
		}
		// Lerping by deltaTime*0.8 closes that fraction of the remaining gap each frame, so
		// progress slows as it nears 1. proStatus reaches 100 once progress is about 0.995.
		progress = Mathf.Lerp(progress,endProgress,Time.deltaTime*0.8f);
		if(proStatus > 99)
		{
					if(levelName == "TruckSelection")
					{GameControl.buttonclicked = GameControl.Gamestates.VEHICLE_SELECTION_STATE;}
					if(levelName == selectlevel.kklevelname)
					{GameControl.buttonclicked = GameControl.Gamestates.INGAME_STATE;}
					Application.LoadLevel(levelName);
		}

	}
	void OnGUI()
	{
		
		GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
		GUI.DrawTexture(wheelPosition, wheelTexture);

		if (LoadingBar[0] == null) 
		{
			return;
		}
		// Scales the GUI from a 1280x800 layout to the actual screen, so the fixed rects below
		// keep their proportions.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (Screen.width / 1280.0f, Screen.height / 800.0f, 1.0f));

		GUI.DrawTexture(new Rect(422+p,443+q,440,172),LoadingBar[0]);
		GUI.BeginGroup (new Rect (457 + r, 526+s, 364 * progress, 50));
		GUI.DrawTexture(new Rect(0+t,0+v,364,50),LoadingBar[1]);
		GUI.EndGroup();
		proStatus=System.Convert.ToInt16(progress*100);
		GUI.Label(new Rect(542+a,612+b,100,100),"Loading.."+proStatus.ToString("0")+"%",fontStyle);

	}
}
