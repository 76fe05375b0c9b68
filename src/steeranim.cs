/*
 * Animates a home button, a next button and a title into view when the scene starts. Each object
 * is first shown, made transparent and scaled to six times its size. It is then moved, shrunk back
 * to normal size and faded in after a staggered delay: the title at 0.5 s, the home button at 1 s
 * and the next button at 1.5 s. When each fade finishes, it calls back into this component to play
 * a menu sound.
 */
using UnityEngine;

public class steeranim : MonoBehaviour {
	public GameObject homebtn;
	public GameObject nextbtn;
	public GameObject steerselection_title;
	
	// Use this for initialization
	void Start () {
		anim();
	}

	/// <summary>
	/// iTween invokes this by name through onComplete, so renaming it silences the button cue.
	/// </summary>
	private void btnsnd() 
	{
		Menusounds.mee.btnsndplay();
	}
	private void titlesnd() 
	{
		Menusounds.mee.titlesndplay();
	}

	private void anim()
	{
		
		homebtn.SetActive(true);
		// Zero time and delay applies the hidden, enlarged state at once, giving the delayed
		// tweens below their starting point.
		iTween.FadeTo(homebtn, iTween.Hash("alpha",0,"time", 0, "delay", 0));
		iTween.ScaleTo(homebtn,iTween.Hash("x",6,"y",6,"time", 0, "delay", 0));
		
		nextbtn.SetActive(true);
		iTween.FadeTo(nextbtn, iTween.Hash("alpha",0,"time", 0, "delay", 0));
		iTween.ScaleTo(nextbtn,iTween.Hash("x",6,"y",6,"time", 0, "delay", 0));
	
		steerselection_title.SetActive(true);
		iTween.FadeTo(steerselection_title, iTween.Hash("alpha",0,"time", 0, "delay", 0));
		iTween.ScaleTo(steerselection_title,iTween.Hash("x",6,"y",6,"time", 0, "delay", 0));
		
		iTween.MoveTo(homebtn, iTween.Hash("y",-0.8836754, "time", 0.3, "delay", 1, "easeType", "easeOutCubic"));
		iTween.ScaleTo(homebtn,iTween.Hash("x",1,"y",1,"time", 0.3, "delay", 1, "easetype", "easeOutSine","islocal",true));
		// The fade lasts 0.1 s against 0.3 s for the move and scale, so the sound plays before the
		// button settles.
		iTween.FadeTo(homebtn, iTween.Hash("alpha",1,"time", 0.1, "delay", 1, "onComplete", "btnsnd", "OnCompleteTarget", gameObject));
		
		iTween.MoveTo(nextbtn, iTween.Hash("y",-0.8836754, "time", 0.3, "delay", 1.5, "easeType", "easeOutCubic"));
		iTween.ScaleTo(nextbtn,iTween.Hash("x",1,"y",1,"time", 0.3, "delay", 1.5, "easetype", "easeOutSine","islocal",true));
		iTween.FadeTo(nextbtn, iTween.Hash("alpha",1,"time", 0.1, "delay", 1.5, "onComplete", "btnsnd", "OnCompleteTarget", gameObject));

		iTween.MoveTo(steerselection_title, iTween.Hash("y",3.258791, "time", 0.3, "delay", 0.5, "easeType", "easeOutCubic"));
		iTween.ScaleTo(steerselection_title,iTween.Hash("x",1,"y",1,"time", 0.3, "delay", 0.5, "easetype", "easeOutSine","islocal",true));
		iTween.FadeTo(steerselection_title, iTween.Hash("alpha",1,"time", 0.1, "delay", 0.5, "onComplete", "titlesnd", "OnCompleteTarget", gameObject));
	}
}
