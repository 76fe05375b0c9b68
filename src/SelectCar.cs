/*
 * Runs the truck selection screen. On start, it animates the title, home, store, score and
 * unlock-all widgets into view with iTween. While trucks 2 to 7 are not all unlocked, it counts
 * visits in GameControl and offers an unlock-all purchase dialog. Paging is held in the static
 * clickCount. Both raycast taps on objects named "nxt" and "prev" and the OnGUI arrow buttons
 * change it, then slide the Bikes object along x by 30 units per page.
 */
using UnityEngine;
using P31;

public class SelectCar : MonoBehaviour
{

	public GameObject homebtn, storebtn, titlesel,
		scoreBG,UnlockAllTrucksBTN;
	public GUIText ScoreTXT;
	/// <summary>
	/// Static, so the page index outlives this component instance; the Bikes x position is derived
	/// from it.
	/// </summary>
	public static int clickCount = 0;
	float buttonwidth, buttonheight, pageres, minscreen;
	public GameObject Bikes;
	float increment ;
	int increase = 30;
	RaycastHit hit = new RaycastHit ();
	Ray ray = new Ray();
	int totalBikes = 7;
	
	public Color selectedOverColor;
	float[] num=new float[4];
	public GUIStyle prev, next;

	int[] numbers={1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};

	void Start ()
	{
		ScoreTXT.fontSize=Screen.width/40;
		anim ();
	}

	void btnsnd()
	{
		Menusounds.mee.btnsndplay();
	}
	void titlesnd()
	{
		Menusounds.mee.titlesndplay();
	}

	void anim ()
	{
		// The visit counting and dialog only run while at least one of trucks 2 to 7 is not stored
		// as the string "true".
		if (PlayerPrefs.GetString(gameEnum.Truck7UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck6UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck5UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck4UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck3UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck2UnLocked)!="true")
		{
			// At 0, 1 or 2 the counter only increments. When it is 3, this visit shows the dialog
			// and resets the counter to 0.
			if(GameControl.SharedInstance.truck_selection_counter<3)
			{
				GameControl.SharedInstance.truck_selection_counter++;
			}
			else if(GameControl.SharedInstance.truck_selection_counter==3)
			{
				print("truck selection visited thrice_______Unlock all trucks");
				MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Trucks", "Do you want to Unlock All Trucks?");
				dialog.OnComplete += OnDialogClose1;
				GameControl.SharedInstance.truck_selection_counter=0;
			}
		}
		homebtn.SetActive (true);
		// Each widget is first faded to alpha 0 and scaled to 6 instantly, so the delayed tweens
		// below can shrink it to size while fading it in.
		iTween.FadeTo (homebtn, iTween.Hash ("alpha", 0, "time",0,"delay",0));
		iTween.ScaleTo(homebtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		storebtn.SetActive (true);
		iTween.FadeTo (storebtn, iTween.Hash ("alpha", 0, "time",0,"delay",0));
		iTween.ScaleTo(storebtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		UnlockAllTrucksBTN.SetActive (true);
		iTween.FadeTo (UnlockAllTrucksBTN, iTween.Hash ("alpha", 0, "time",0,"delay",0));
		iTween.ScaleTo(UnlockAllTrucksBTN,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		titlesel.SetActive (true);
		iTween.FadeTo (titlesel, iTween.Hash ("alpha", 0, "time", 0, "delay", 0));
		iTween.ScaleTo (titlesel, iTween.Hash ("x", 6, "y", 6, "time", 0, "delay", 0));
		// Delays stagger the entrance: title at 0.1 s, home at 0.4 s, unlock-all at 0.6 s, store
		// and score at 0.8 s. Fade completions call titlesnd or btnsnd on this object by name.
		iTween.MoveTo (titlesel, iTween.Hash ("y", 18f, "time",0.3,"delay",0.1));
		iTween.ScaleTo (titlesel, iTween.Hash ("x",1f,"y",1f,"time",0.3f,"delay",0.1f,"easetype",iTween.EaseType.easeOutSine,"islocal",true));
		iTween.FadeTo(titlesel,iTween.Hash("alpha", 1,"time",.1f,"delay",.1f,"easeType",iTween.EaseType.easeOutCubic,"onComplete","titlesnd","OnCompleteTarget",gameObject));
		iTween.MoveTo (homebtn, iTween.Hash ("y", 13.5f, "time", 0.3f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutCubic));
		iTween.ScaleTo (homebtn, iTween.Hash ("x",1f,"y",1f,"time",0.3f,"delay",0.4f,"easetype",iTween.EaseType.easeOutSine,"islocal",true));
		iTween.FadeTo(homebtn,iTween.Hash("alpha", 1,"time",.1f,"delay",.4f,"onComplete","btnsnd","OnCompleteTarget",gameObject));
		iTween.MoveTo (storebtn, iTween.Hash ("y", 12.9f, "time", 0.3f, "delay", 0.8f, "easeType", iTween.EaseType.easeOutCubic));
		iTween.ScaleTo(storebtn,iTween.Hash("x",1f,"y",1f,"time",0.3f,"delay",0.8f,"easetype",iTween.EaseType.easeOutSine,"islocal",true));
		iTween.FadeTo(storebtn,iTween.Hash("alpha", 1,"time",.1f,"delay",.8f,"onComplete","btnsnd","OnCompleteTarget",gameObject));
		if (PlayerPrefs.GetString(gameEnum.Truck7UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck6UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck5UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck4UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck3UnLocked)!="true" || PlayerPrefs.GetString(gameEnum.Truck2UnLocked)!="true")
		{
			iTween.MoveTo (UnlockAllTrucksBTN, iTween.Hash ("y", 17.14f, "time", 0.3f, "delay", 0.6f, "easeType", iTween.EaseType.easeOutCubic));
			iTween.ScaleTo (UnlockAllTrucksBTN, iTween.Hash ("x",1.3f,"y",1.3f,"time",0.3f,"delay",0.6f,"easetype",iTween.EaseType.easeOutSine,"islocal",true));
			iTween.FadeTo(UnlockAllTrucksBTN,iTween.Hash("alpha", 1,"time",.1f,"delay",.6f,"onComplete","btnsnd","OnCompleteTarget",gameObject));
		}
		else
		{
			// With every truck unlocked, the button is hidden again after being activated above.
			UnlockAllTrucksBTN.SetActive(false);
		}
		scoreBG.SetActive (true);
		iTween.MoveTo (scoreBG, iTween.Hash ("y", 34.6f-0.3f, "time", 0.3f, "delay", 0.8f, "easeType", iTween.EaseType.easeOutCubic));
		iTween.ScaleTo (scoreBG, iTween.Hash ("x", 4f, "y", 4f, "time", 0.3f, "delay", 0.8f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));
		
	}
	
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only colliders within 7 units along the ray count as taps.
			if(Physics.Raycast(ray,out hit,7))
			{
				if(hit.transform.name=="nxt")
				{
					// Tap paging goes up to page 7, where x becomes 7 * -30 = -210.
					if(
						clickCount<7)
					   {
							clickCount=clickCount+1;
							iTween.MoveTo(Bikes,iTween.Hash("x",clickCount * -increase,"time",.5f));
					   }
				}
				if(hit.transform.name=="prev" && clickCount > 0)
				{
					clickCount=clickCount-1;
					// Returning to page 0 sets x to 0 absolutely. Other pages add 30 to the
					// current x, so the result depends on where Bikes is when the tap lands.
					if(clickCount < 1)
					iTween.MoveTo(Bikes,iTween.Hash("x",(clickCount * increase),"time",.1f));
					else
					iTween.MoveTo(Bikes,iTween.Hash("x",Bikes.transform.position.x + increase,"time",.1f));
				}
			}
		}
		if(Input.GetMouseButton(0))
		{
			MovementControl(Input.mousePosition);
		}
		
	}
	
	private void MovementControl(Vector2 position)
	{
	}

	/// <summary>
	/// YES starts a Google Play purchase of the SKU at index 1 of OBMENOInApps' list. NO only logs.
	/// </summary>
	void OnDialogClose1(MNDialogResult result) {
		//parsing result
		
		switch(result) {
		case MNDialogResult.YES:
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
			Debug.Log ("Yes button pressed");
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
	}
	
	void OnGUI()
	{
		// The score label is refreshed from PlayerPrefs on every GUI event.
		ScoreTXT.text= "" + PlayerPrefs.GetInt(gameEnum.Score);
		// The next arrow is drawn only for pages 0 to 3. For example, pressing it on page 3 gives
		// page 4 and x = 4 * -30 = -120, after which the arrow hides.
		if(clickCount <= 3)
		{
		if (GUI.Button (new Rect (Screen.width / 1.15f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "", next)) 
		{
			if(increment>=360)
			{}
			clickCount = clickCount + 1;
			
			if(clickCount >= 5)
			{
				clickCount = 0;
			}
			iTween.MoveTo(Bikes,iTween.Hash("x",clickCount * -increase,"time",.5f));
		}
		}
		// Prev is drawn on any page above 0, including pages up to 7 reached by taps.
		if (clickCount > 0) 
		{
			if (GUI.Button (new Rect (Screen.width / 9.2f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "\t", prev)) 
			{
				if(increment<=-360)
				{increment = 0;}
				clickCount = clickCount - 1;
				
				if(clickCount < 1)
					iTween.MoveTo(Bikes,iTween.Hash("x",(clickCount * increase),"time",.5f));
				else
					iTween.MoveTo(Bikes,iTween.Hash("x",(Bikes.transform.position.x +increase),"time",.5f));
			}
		}
	}
}
