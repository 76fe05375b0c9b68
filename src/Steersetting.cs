/*
 * Keeps the steering side in PlayerPrefs as "Right" or "Left" and mirrors it into
 * GameControl.SharedInstance.SteeringSelect, using 1 for Right and 2 for Left. The object for the
 * opposite side is the one shown. Start stores itself in mee so Onbtnclick's steeringbtn can call
 * the toggle. Until TutorialPlayed is 1, Start forces Right.
 */
using UnityEngine;

public class Steersetting : MonoBehaviour {

	public static string SteerSelection = "SteerSelection";
	public GameObject rightsteer, leftsteer;
	public static Steersetting  mee;
	void Start () {
		mee = this;
		if(PlayerPrefs.GetInt("TutorialPlayed") != 1)
		{
		PlayerPrefs.SetString(SteerSelection, "Right");
		GameControl.SharedInstance.SteeringSelect = 1;
		}
		if(PlayerPrefs.GetString(SteerSelection) == "Right")
		{
			print("Right");
			GameControl.SharedInstance.SteeringSelect = 1;
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}else if(PlayerPrefs.GetString(SteerSelection) == "Left"){
			print("left");
			GameControl.SharedInstance.SteeringSelect = 2;
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}
	}
	/// <summary>
	/// Any stored value other than "Right", including no value at all, switches to Right.
	/// </summary>
	public void ChangeTheDamnSprite()
	{
		if(PlayerPrefs.GetString(SteerSelection) == "Right")
		{
			PlayerPrefs.SetString(SteerSelection, "Left");
			GameControl.SharedInstance.SteeringSelect = 2;
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}else{
			PlayerPrefs.SetString(SteerSelection, "Right");
			GameControl.SharedInstance.SteeringSelect = 1;
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}
		
	}
}
