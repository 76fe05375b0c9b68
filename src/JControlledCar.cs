using UnityEngine;

/// <summary>
/// The truck in a level. Its statics tell the end screens how the run went.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static bool levelfail;
	public static float timeseconds;
	public static bool finshpointnogoods;
	public static GameObject reversecamera1;
	public GameObject reversecamera;

	/// <summary>
	/// The level being played: the same value as selectlevel.kkcurrentlevel.
	/// </summary>
	public static int currentlevel
	{
		get { return selectlevel.kkcurrentlevel; }
		set { selectlevel.kkcurrentlevel = value; }
	}

	void Start ()
	{
		// The gear shifter turns this level's reverse camera on and off.
		reversecamera1 = reversecamera;
	}
}
