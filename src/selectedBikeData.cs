using UnityEngine;

/// <summary>
/// The truck chosen for the level, "truck1" to "truck5".
/// </summary>
public class selectedBikeData : MonoBehaviour
{
	public static string selectedbike = "truck1";
}
