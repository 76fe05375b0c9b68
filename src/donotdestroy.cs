/*
 * Keeps the first instance across scene loads and destroys later duplicates' GameObjects.
 */
using UnityEngine;

public class donotdestroy :  MonoBehaviour {


	public static donotdestroy request;

	void Awake () 
	{
		if (request == null) 
		{
			request = this;
			DontDestroyOnLoad (request);
			
		} 
		else 
		{
			Destroy(this.gameObject);
		}
		
	}

}
