using UnityEngine;

public class OnStoneCollision : MonoBehaviour {

public GameObject hctstone;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The truck's side collider wakes the stone and makes it non-kinematic, so physics starts
	/// moving it.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "sidecoliders") 
		{
			print ("truck is triggered with stonecollider");
			print (hctstone.rigidbody.IsSleeping ());
			hctstone.rigidbody.WakeUp ();
			hctstone.rigidbody.isKinematic = false;
		}
	}
}
