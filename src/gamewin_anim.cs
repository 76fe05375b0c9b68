/*
 * On start, snaps the win title and four buttons to invisible at six times their size, then moves,
 * shrinks and fades each one into place on a staggered schedule. It then rates the finished level
 * from the absolute value of JControlledCar.timeseconds and from selectlevel.goodscount. It adds
 * the three resulting amounts to the Score stored in PlayerPrefs and writes the amounts and the
 * new total into four TextMesh labels. showRating has to run before the PlayerPrefs update,
 * because it fills the goodsscore, levelscore and timebonus fields that the update reads.
 * Achievement checks run last, after the new total is saved.
 */
using UnityEngine;
using System;

public class gamewin_anim : MonoBehaviour
{
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public GameObject leaderboardbtn;
    public GameObject achivementsbtn;
    public GameObject gamewin_title;
    public TextMesh scoreDisp;
    public TextMesh BonusDisp;
    public TextMesh lvlscoreDisp;
    public TextMesh goodsscoreDisp;
   
    int unlocklevel;
    float _totalSecs;
    int goodsscore;
    int levelscore;
    int timebonus;
    void Start()
    {

        anim();
    }
    void anim()
    {

        // Tweens with zero time and zero delay apply at once, so every object starts invisible and
        // six times too large before the delayed tweens below shrink it and fade it in.
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 0, "time", 0 , "delay", 0 ));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0 ));

        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));
        
       
        iTween.FadeTo(leaderboardbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0 ));
        iTween.ScaleTo(leaderboardbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0 ));
        
        iTween.FadeTo(achivementsbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0 ));
        iTween.ScaleTo(achivementsbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0 ));
       
        
        iTween.FadeTo(gamewin_title, iTween.Hash("alpha", 0, "time", 0, "delay", 0 ));
        iTween.ScaleTo(gamewin_title, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0 ));
        
        
        // Move, scale and fade share one delay per object, so each object arrives as a unit; the
        // title comes at 0.5 s and the buttons follow 0.4 s apart, starting at 0.9 s.
        iTween.MoveTo(homebtn, iTween.Hash("y", -0.9269445, "time", 0.3, "delay", 0.9, "easeType", "easeOutCubic" ));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 0.9, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.9));

        iTween.MoveTo(moregamesbtn, iTween.Hash("y", -0.9215408, "time", 0.3, "delay", 1.3, "easeType", "easeOutCubic"));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 1.3, "easetype", "easeOutSine", "islocal", true));
       iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.3));

         iTween.MoveTo(leaderboardbtn, iTween.Hash("y", 3.275389, "time", 0.3, "delay", 1.7, "easeType", "easeOutCubic"));
         // These two buttons settle at 1.4 scale rather than 1.
         iTween.ScaleTo(leaderboardbtn, iTween.Hash("x", 1.4, "y", 1.4, "time", 0.3, "delay", 1.7, "easetype", "easeOutSine", "islocal", true));
       iTween.FadeTo(leaderboardbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 1.7));

         iTween.MoveTo(achivementsbtn, iTween.Hash("y", 3.277624, "time", 0.3, "delay", 2.1, "easeType", "easeOutCubic"));
         iTween.ScaleTo(achivementsbtn, iTween.Hash("x", 1.4, "y", 1.4, "time", 0.3, "delay", 2.1, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(achivementsbtn, iTween.Hash("alpha", 1, "time", 0.1, "delay", 2.1));

       iTween.MoveTo(gamewin_title, iTween.Hash("y", 3.202225, "time", 0.3, "delay", 0.5, "easeType", "easeOutCubic"));
       iTween.ScaleTo(gamewin_title, iTween.Hash("x", 1, "y", 1, "time", 0.3, "delay", 0.5, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(gamewin_title, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.5 ));

        showRating();
        // Adds this round to the saved total; a 45 s finish with 2 goods adds 200 + 200 + 200 =
        // 600.
        PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore + timebonus + goodsscore);

        lvlscoreDisp.text = " " + levelscore;
        goodsscoreDisp.text = " " + goodsscore;
        BonusDisp.text = " " + timebonus;
        scoreDisp.text = " " + PlayerPrefs.GetInt(gameEnum.Score);
     
        #region unlocking Level procedure
       

        unlocklevel = JControlledCar.currentlevel;
        unlocklevel = unlocklevel + 1;
       
        #endregion
       
        GSConfig.checkAchievments();
    }

    void showRating()
    {
        _totalSecs = Math.Abs(JControlledCar.timeseconds);
        print("min 1 obj there==" + selectlevel.goodscount + "=bonus X 100=");
        
        goodsscore = selectlevel.goodscount * 100;
        


        // Tiers by seconds: under 30 gives 500 for each amount, 30 to 120 inclusive gives 200, and
        // over 120 gives 100, so 30.0 lands in the middle tier and 120.5 in the lowest.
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
