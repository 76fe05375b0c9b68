/*
 * Starts the main menu: restores normal time scale, creates the mute setting on first run and
 * applies it to the global audio volume. It then plays the intro animation and runs the
 * gameConfigs actions for the menu page. The animation fades the blackimage overlay out and brings
 * the title and five buttons from invisible and six times their size into place, each at its own
 * delay. Click and title sounds fire by name through iTween onComplete callbacks.
 */
using UnityEngine;

public class menuwithsprites : MonoBehaviour
{
    public GameObject blackimage;
    public GameObject title;
    public GameObject playbtn;
    public GameObject settingsbtn;
    public GameObject moregamesbtn;
    public GameObject storebtn;
    public GameObject leaderboardbtn;
    public GameObject removeadsBTN;
    /// <summary>
    /// Entry delays in seconds, where smaller values arrive earlier, so the buttons appear
    /// bottom-up, from more games at 0.3 s to play at 1.4 s.
    /// </summary>
    float ptim = 1.4f;
    float stim = 1f;
    float sttim = 0.7f;
    float mtim = 0.3f;



    void Start()
    {

        // Forces normal time speed, so scaled game time and the delayed tweens below advance at
        // their set rate.
        Time.timeScale = 1;
        // A missing muteon key marks the first run: sound starts on, and the saved Score is reset
        // to 0, which happens only in this case.
        if (!PlayerPrefs.HasKey("muteon"))
        {

            PlayerPrefs.SetString("muteon", "false");
            PlayerPrefs.SetInt(gameEnum.Score, 0);
        }
        // Only the exact string "true" mutes; any other stored value leaves the volume at full.
        if (PlayerPrefs.GetString("muteon") == "true")
        {
            AudioListener.volume = 0;
        }
        else
        {

            AudioListener.volume = 1;
        }

        anim();
        gameConfigs.mee.runActions(gameConfigs.MENU_page);

    }

    void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }

    void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }

    void anim()
    {



        // The overlay only fades out, over 0.2 s; it is not hidden or scaled first.
        iTween.FadeTo(blackimage, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0));

        playbtn.SetActive(true);
        iTween.FadeTo(playbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(playbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));



        settingsbtn.SetActive(true);
        iTween.FadeTo(settingsbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(settingsbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));



        storebtn.SetActive(true);
        iTween.FadeTo(storebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(storebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        moregamesbtn.SetActive(true);
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));


        title.SetActive(true);
        iTween.FadeTo(title, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(title, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        // removeadsBTN is not activated here; its tweens act on whatever active state the scene
        // gave it.
        iTween.FadeTo(removeadsBTN, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(removeadsBTN, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));



        iTween.MoveTo(playbtn, iTween.Hash("y", 11, "time", 0.3, "delay", ptim, "easeType", "easeOutCubic"));
        iTween.ScaleTo(playbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", ptim, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(playbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", ptim, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));


        iTween.MoveTo(settingsbtn, iTween.Hash("y", 10, "time", 0.3, "delay", stim, "easeType", "easeOutCubic"));
        iTween.ScaleTo(settingsbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", stim, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(settingsbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", stim, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));

       
        iTween.MoveTo(storebtn, iTween.Hash("y", 9, "time", 0.3, "delay", sttim, "easeType", "easeOutCubic"));
        iTween.ScaleTo(storebtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", sttim, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(storebtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", sttim, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));

        iTween.MoveTo(moregamesbtn, iTween.Hash("y", 8, "time", 0.3, "delay", mtim, "easeType", "easeOutCubic"));
        // Here the click sound hangs on the scale tween, so it plays when the 0.3 s scale ends, at
        // 0.6 s, rather than when the 0.1 s fade ends.
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", mtim, "easetype", "easeOutSine", "islocal", true, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", mtim));


        // The title arrives at 1.8 s with its own sound, and removeadsBTN comes last, at 2.5 s,
        // settling at 1.4 scale.
        iTween.MoveTo(title, iTween.Hash("y", 12.6, "time", 0.3, "delay", 1.8, "easeType", "easeOutCubic"));
        iTween.ScaleTo(title, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.8, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(title, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.8, "onComplete", "titlesnd", "OnCompleteTarget", this.gameObject));

        iTween.MoveTo(removeadsBTN, iTween.Hash("y", 6, "time", 0.3, "delay", 2.5, "easeType", "easeOutCubic"));
        iTween.ScaleTo(removeadsBTN, iTween.Hash("x", 1.4f, "y", 1.4f, "time", 0.3, "delay", 2.5, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(removeadsBTN, iTween.Hash("alpha", 1, "time", 0.1, "delay", 2.5, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));
    }

    void Update()
    {


    }
}
