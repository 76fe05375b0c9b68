/*
 * Shows the level-failed screen. Start picks one of three failure messages from static game state,
 * sizes each GUITexture through guiControl, and animates the textures into place with iTween.
 * Update passes each left-button press to MovementControl, which hit-tests the home and replay
 * buttons. Replay refills the goods count and time limit from selectlevel's per-level arrays, then
 * hands the Loading scene the level to reload. Home loads the menu scene. Every lookup uses
 * GameObject.Find by name, so the scene needs objects named BG, title, glassbreak, home, replay
 * and mgames, plus whichever failure message is chosen, each with a GUITexture.
 */
using UnityEngine;
using System.Collections;

public class levelfail : MonoBehaviour
{
	private GUITexture background;
	private GUITexture brsh;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture retry;
	private GUITexture next;
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture fb;
	private GUITexture lcbox;
	private GUITexture failedtext;
	private GUITexture glassbreak;
	/// <summary>
	/// Level number captured in Start from JControlledCar.currentlevel; replay builds the scene
	/// name from it, so level 3 reloads "LEVEL3".
	/// </summary>
	private int reloadlevel;
	private Vector3 _lvlconboxpos=new Vector3(0.01f,0.079f,1f);
	/// <summary>
	/// Tween targets in viewport coordinates, 0 to 1 across the screen, with z ordering draw depth
	/// among GUITextures: the failure text at z 2 draws over the glass crack at 1.5, which draws
	/// over the buttons at 1.
	/// </summary>
	private Vector3 _homepos=new Vector3(0.1f,0.13f,1f);
	private Vector3 _retrypos=new Vector3(0.4f,0.05f,1f);
	private Vector3 _mgamespos=new Vector3(0.72f,0.15f,1f);
	private Vector3 _nextpos=new Vector3(0.44f,0.075f,1f);
	private Vector3 _titlepos=new Vector3(0.315f,0.78f,1f);
	private Vector3 failedpos=new Vector3(0.31f,0.5f,2f);
	private Vector3 gbreakpos=new Vector3(0.24f,0.25f,1.5f);	
	private bool mgamesclicked;

	void Start()
	{			
		reloadlevel=JControlledCar.currentlevel;	
		background=GameObject.Find("BG").guiTexture;	
		// Each texture's inset comes from guiControl.ydashval and zval, read right after
		// buttoncalculations runs with that texture's current inset size and a 1280 by 480
		// reference. Both width and height divide Screen.width, and the same pattern repeats for
		// every texture below.
		guiControl.buttoncalculations(background.gameObject.guiTexture.pixelInset.width,background.gameObject.guiTexture.pixelInset.height,1280f,480f);
		background.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		title=GameObject.Find("title").guiTexture;	
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280f,480f);
		title.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);				
		// Order decides the message: a run-out timer shows timeup even when goods were also lost.
		// Nogoods needs both an empty goods count and the finish-point flag, and the flag is
		// cleared so it does not carry into a later failure. Anything else shows levelfailed.
		if(newsmoothfollow.kktotalTime<=0)
		{	
			failedtext=GameObject.Find("timeup").guiTexture;	
			guiControl.buttoncalculations(failedtext.gameObject.guiTexture.pixelInset.width,failedtext.gameObject.guiTexture.pixelInset.height,1280f,480f);
			failedtext.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);		

		}
		else if(selectlevel.goodscount<=0 && JControlledCar.finshpointnogoods==true){
			JControlledCar.finshpointnogoods=false;
			failedtext=GameObject.Find("nogoods").guiTexture;	
			guiControl.buttoncalculations(failedtext.gameObject.guiTexture.pixelInset.width,failedtext.gameObject.guiTexture.pixelInset.height,1280f,480f);
			failedtext.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);	
		}
		else{
			failedtext=GameObject.Find("levelfailed").guiTexture;	
			guiControl.buttoncalculations(failedtext.gameObject.guiTexture.pixelInset.width,failedtext.gameObject.guiTexture.pixelInset.height,1280f,480f);
			failedtext.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);		
		}
		glassbreak=GameObject.Find("glassbreak").guiTexture;	
		guiControl.buttoncalculations(glassbreak.gameObject.guiTexture.pixelInset.width,glassbreak.gameObject.guiTexture.pixelInset.height,1280f,480f);
		glassbreak.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);		

		home=GameObject.Find("home").guiTexture;	
		guiControl.buttoncalculations(home.gameObject.guiTexture.pixelInset.width,home.gameObject.guiTexture.pixelInset.height,1280f,480f);
		home.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);		

		retry=GameObject.Find("replay").guiTexture;	
		guiControl.buttoncalculations(retry.gameObject.guiTexture.pixelInset.width,retry.gameObject.guiTexture.pixelInset.height,1280f,480f);
		retry.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);		

		mgames=GameObject.Find("mgames").guiTexture;	
		guiControl.buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height,1280f,480f);
		mgames.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);		
				
		
		// Background and title start at once, the glass crack after 0.1 s, and the failure text
		// and buttons after 1 s, so the message and buttons arrive together once the backdrop is
		// up.
		iTween.FadeTo(failedtext.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",1,"easetype","easeincubic"));		
		iTween.MoveTo(failedtext.gameObject,iTween.Hash("x",failedpos.x,"y",failedpos.y,"z",failedpos.z,"time",0.75,"delay",1,"easetype","easeOutQuint"));
			
		
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));		
		iTween.MoveTo(title.gameObject,iTween.Hash("x",_titlepos.x,"y",_titlepos.y,"z",_titlepos.z,"time",0.75,"delay",0,"easetype","easeOutQuint"));	
			iTween.MoveTo(home.gameObject,iTween.Hash("x",_homepos.x,"y",_homepos.y,"z",_homepos.z,"time",0.75,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(retry.gameObject,iTween.Hash("x",_retrypos.x,"y",_retrypos.y,"z",_retrypos.z,"time",0.75,"delay",1,"easetype","easeOutQuint"));
		// When this button tween ends, iTween sends callingadd to this object, so that method name
		// must stay in step with the string.
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x",_mgamespos.x,"y",_mgamespos.y,"z",_mgamespos.z,"time",0.75,"delay",1,
		                                            "easetype","easeOutQuint","onComplete","callingadd","onCompleteTarget",this.gameObject));	
		iTween.MoveTo(glassbreak.gameObject,iTween.Hash("z",gbreakpos.z,"x",gbreakpos.x,"y",gbreakpos.y,"time",0.5,"delay",0.1,"easetype","easeOutQuint"));	
		
		// Started by name, so the string has to match the coroutine's method name exactly.
		StartCoroutine("levelfailteadd");
			
	}// start 
		
	void callingadd()
	{			
		
	}//callingadd
	
	IEnumerator levelfailteadd()
	{
		 yield return new WaitForSeconds(2.0f);
			
	}//levelfailteadd()
		
		
	

	void Update()
	{
		//**** for detecting touch ****//	
		if (Input.GetMouseButtonDown (0)) {//**** for detecting a press of Left Mouse button ****// 
			// Input.mousePosition is in screen pixels from the bottom-left, the same space
			// GetScreenRect returns, so no conversion is needed before hit-testing.
			MovementControl(Input.mousePosition);
		}//top
	}//Update()
	
	void OnGUI()
	{
		
	}//OnGUI

	//**** for detecting touch function starts****//  
	void MovementControl(Vector2 position)
	{
		// Each button is tested with its own if, not else-if, so one press is checked against
		// every button rect.
		if(home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("menu");
		}
		if(retry.GetScreenRect().Contains(position))
		{
			// Level numbers are 1-based, so level 1 reads index 0 of maxgoods and kkmaxtimearr.
			// Goods and the time limit are refilled before the reload so the retried level starts
			// full.
			selectlevel.goodscount=selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			print(selectlevel.goodscount+"==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
			selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			// levelName is set before the Loading scene loads, so the value is in place when that
			// scene starts.
			Loading.levelName="LEVEL"+reloadlevel;		
			Application.LoadLevel("Loading");
		}
		if(mgames.GetScreenRect().Contains(position))
		{
		}
		

	}//MovementControl

	

}//class
