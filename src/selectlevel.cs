using UnityEngine;

/// <summary>
/// The chosen level: its cargo, its time limit and its scene name. Arrays hold one entry a level
/// from level 1 at index 0; the game starts at level 1.
/// </summary>
public class selectlevel : MonoBehaviour
{
	public static int[] maxgoods = {3,3,3,4,4,4,5,5,5,6,6,6,7,7,7};
	public static float[] kkmaxtimearr = {120,120,130,130,140,140,150,150,160,160,170,170,180,180,180};
	public static int goodscount = maxgoods[0];
	public static float kkmaxtime = kkmaxtimearr[0];
	public static string kklevelname = "LEVEL1";
	public static int kkcurrentlevel = 1;
}
