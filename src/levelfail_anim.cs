/*
 * Runs the level-fail screen: the title and three buttons snap to invisible at six times their
 * size, then each moves, shrinks and fades into place on a staggered schedule. Then, 0.1 s after
 * start, the gameConfigs actions for the level-fail page run. Sounds come from iTween onComplete
 * callbacks that call btnsnd and titlesnd by name on this GameObject.
 */
using UnityEngine;

public class levelfail_anim : MonoBehaviour
{
    public GameObject homebtn;
    public GameObject resetbtn;
    public GameObject moregamesbtn;
    public GameObject levelfail_title;

    void Start()
    {

        anim();
        // Invoke looks callingadd up by name, so the page actions run 0.1 s after the tweens are
        // queued.
        Invoke("callingadd", 0.1f);
    }
    void callingadd()
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
    }
    void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }
    void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }
    void anim()
    {


        // Tweens with zero time take effect at once and set the start state that the delayed
        // tweens animate from.
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        iTween.FadeTo(resetbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(resetbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));


        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));


        iTween.FadeTo(levelfail_title, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(levelfail_title, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        iTween.MoveTo(homebtn, iTween.Hash("y", -1.26469, "time", 0.3, "delay", 0.6, "easeType", "easeOutCubic"));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutSine", "islocal", true));
        // The home button's fade ends with a click sound; the objects arrive in this order: title
        // at 0.3 s, home 0.6 s, reset 0.9 s, more games 1.2 s.
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.6, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));

        // The reset button sits higher, at y -0.19, and settles at 0.8 scale instead of 1.
        iTween.MoveTo(resetbtn, iTween.Hash("y", -0.19, "time", 0.3, "delay", 0.9, "easeType", "easeOutCubic"));
        iTween.ScaleTo(resetbtn, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.3, "delay", 0.9, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(resetbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.9, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));

        iTween.MoveTo(moregamesbtn, iTween.Hash("y", -1.259568, "time", 0.3, "delay", 1.2, "easeType", "easeOutCubic"));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.2, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.2, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));


        iTween.MoveTo(levelfail_title, iTween.Hash("y", 3.139122, "time", 0.3, "delay", 0.3, "easeType", "easeOutCubic"));
        iTween.ScaleTo(levelfail_title, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 0.3, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(levelfail_title, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.3, "onComplete", "titlesnd", "OnCompleteTarget", this.gameObject));




    }

}
