using UnityEngine;

/// <summary>
/// The level's follow camera; kktotalTime is the time left in the level.
/// </summary>
public class newsmoothfollow : MonoBehaviour
{
	public static float kktotalTime;

	/// <summary>
	/// Gives the level its full time again.
	/// </summary>
	public static void ResetTimer()
	{
		kktotalTime = selectlevel.kkmaxtime;
	}
}
