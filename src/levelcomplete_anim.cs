/*
 * Runs the level-complete screen: marks the game state as the win screen, tweens the backboard,
 * the title and six buttons into place on a staggered schedule, and 1.2 s later runs the
 * gameConfigs actions for the level-complete page. The same anim pass rates the level from elapsed
 * time and collected goods and adds the result to the saved Score. It raises the saved
 * unlocked-level count when the next level is beyond it, and fills five TextMesh labels. Sounds
 * play through iTween onComplete callbacks that name btnsnd and titlesnd as strings on this
 * GameObject, so those methods are reached only by name.
 */
using UnityEngine;
using System;

public class levelcomplete_anim : MonoBehaviour
{
    public GameObject nextbtn;
    public GameObject replaybtn;
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public GameObject levelcomplete_title;
    public GameObject backboardbg;
    public GameObject leaderboardbtn;
    public GameObject achivementsbtn;
    public GameObject fbsharebtn;
    public GameObject shareBTN;

    public TextMesh scoreDisp;
    public TextMesh BonusDisp;
    public TextMesh lvlscoreDisp;
    public TextMesh goodsscoreDisp;
    public TextMesh totDispScore;
    int kkscore;
    int nextlevel;
    int unlocklevel;
    float _totalSecs;
    int goodsscore;
    int levelscore;
    int timebonus;

    void Start()
    {

        GameControl.buttonclicked = GameControl.Gamestates.WIN_SCREEN_STATE;

        anim();
        // Invoke finds callingadd by name; the 1.2 s delay puts the page actions after the title
        // and the first button have begun to appear, at 0.5 s and 0.9 s.
        Invoke("callingadd", 1.2f);
    }
    void callingadd()
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
    }
    void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }
    void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }
    void Update()
    {

    }
    void anim()
    {

        backboardbg.SetActive(true);
        // The backboard drops to alpha 0 at once, then fades to full over 0.5 s, starting at 0.2
        // s.
        iTween.FadeTo(backboardbg, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.FadeTo(backboardbg, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.2));

        nextbtn.SetActive(true);
        iTween.FadeTo(nextbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(nextbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        shareBTN.SetActive(true);
        iTween.FadeTo(shareBTN, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(shareBTN, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        replaybtn.SetActive(true);
        iTween.FadeTo(replaybtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(replaybtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        homebtn.SetActive(true);
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        moregamesbtn.SetActive(true);
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        levelcomplete_title.SetActive(true);
        iTween.FadeTo(levelcomplete_title, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(levelcomplete_title, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        // Unlike the other tweened objects, fbsharebtn is not activated here; its tweens act on
        // whatever active state the scene gave it.
        iTween.FadeTo(fbsharebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(fbsharebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));


        iTween.MoveTo(replaybtn, iTween.Hash("y", -1.510186, "time", 0.3, "delay", 0.9, "easeType", "easeOutCubic"));
        iTween.ScaleTo(replaybtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 0.9, "easetype", "easeOutSine", "islocal", true));
        // When each button's fade ends it triggers btnsnd, giving one click per arrival: replay at
        // 0.9 s, home 1.1 s, next 1.3 s, share 1.5 s, then more games and fbshare together at 1.7
        // s.
        iTween.FadeTo(replaybtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.9, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));


        iTween.MoveTo(homebtn, iTween.Hash("y", -1.510186, "time", 0.3, "delay", 1.1, "easeType", "easeOutCubic"));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.1, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.1, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));

        // The next button stops at y -0.5, above the row where the other buttons land, near -1.51.
        iTween.MoveTo(nextbtn, iTween.Hash("y", -0.5, "time", 0.3, "delay", 1.3, "easeType", "easeOutCubic"));
        iTween.ScaleTo(nextbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.3, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(nextbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.3, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));


        iTween.MoveTo(shareBTN, iTween.Hash("y", -1.510186, "time", 0.3, "delay", 1.5, "easeType", "easeOutCubic"));
        iTween.ScaleTo(shareBTN, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.5, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(shareBTN, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.5, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));


        iTween.MoveTo(moregamesbtn, iTween.Hash("y", -1.510093, "time", 0.3, "delay", 1.7, "easeType", "easeOutCubic"));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.7, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.7, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));

        iTween.MoveTo(levelcomplete_title, iTween.Hash("y", 3.200000, "time", 0.3, "delay", 0.5, "easeType", "easeOutCubic"));
        // The title shrinks only to 0.8 scale and plays titlesnd instead of btnsnd.
        iTween.ScaleTo(levelcomplete_title, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.3, "delay", 0.5, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(levelcomplete_title, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.5, "onComplete", "titlesnd", "OnCompleteTarget", this.gameObject));

        iTween.MoveTo(fbsharebtn, iTween.Hash("y", 0, "time", 0.3, "delay", 1.7, "easeType", "easeOutCubic"));
        iTween.ScaleTo(fbsharebtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.7, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(fbsharebtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.7, "onComplete", "btnsnd", "OnCompleteTarget", this.gameObject));


        #region unlocking Level procedure
        nextlevel = JControlledCar.currentlevel;
        unlocklevel = nextlevel;

        // This is the next level to unlock, so finishing level 4 gives 5.
        unlocklevel = unlocklevel + 1;
        // showRating must come first, because the Score update and the labels below read the
        // fields it fills.
        showRating();
        PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore + timebonus + goodsscore);

        // This only ever raises the saved count: replaying level 2 with 7 unlocked gives 3, which
        // is not greater, so 7 stays.
        if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {

            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);


        }
        // Note the label mapping: scoreDisp shows levelscore, while lvlscoreDisp shows the round
        // sum; at 20 s with 1 good that is 500, 100 and 500, for a sum of 1100.
        scoreDisp.text = " " + levelscore;
        goodsscoreDisp.text = " " + goodsscore;
        BonusDisp.text = " " + timebonus;
        kkscore = levelscore + timebonus + goodsscore;
        lvlscoreDisp.text = " " + kkscore;
        print(kkscore + "==kkscore");
        // Reads the stored Score after the write above, so the total includes this round.
        totDispScore.text = " " + PlayerPrefs.GetInt(gameEnum.Score);

        #endregion

        GSConfig.checkAchievments();
    }

    void showRating()
    {
        _totalSecs = Math.Abs(JControlledCar.timeseconds);
        print("min 1 obj there==" + selectlevel.goodscount + "=bonus X 100=");
        // Each collected good is worth 100 points.
        goodsscore = selectlevel.goodscount * 100;



        // Both amounts use the same tiers: under 30 s gives 500, 30 to 120 s inclusive gives 200,
        // and over 120 s gives 100.
        if (_totalSecs >= 30 && _totalSecs <= 120)
        {
            levelscore = 200;
            timebonus = 200;
        }
        else if (_totalSecs > 120)
        {
            levelscore = 100;
            timebonus = 100;
        }
        else if (_totalSecs < 30)
        {
            levelscore = 500;
            timebonus = 500;


        }

    }



}
