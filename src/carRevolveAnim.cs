using UnityEngine;
using P31;

public class carRevolveAnim : MonoBehaviour {

	public float z;
	public float y;
	
	// Update is called once per frame
	void Update () 
	{
		// Angles are per frame, not per second, so turn speed follows frame rate.
		transform.Rotate(new Vector3(0,y,z));
	}
}
