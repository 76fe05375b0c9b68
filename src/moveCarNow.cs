/*
 * Each trigger named trigger1 to trigger5 sets its matching static startnow flag when a collider
 * named "sidecoliders" enters it. Awake clears all five flags.
 */
using UnityEngine;

public class moveCarNow : MonoBehaviour {

	public static bool startnow1;
	public static bool startnow2;
	public static bool startnow3;
	public static bool startnow4;
	public static bool startnow5;
	void Awake () {
		startnow1=false;
		startnow2=false;
		startnow3=false;
		startnow4=false;
		startnow5=false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{

		print("truck name"+col.gameObject.name);
		if (col.gameObject.name=="sidecoliders" && gameObject.name=="trigger1")
		{
			print("startttttttttttttttttttttttt");
				startnow1 = true;
			// Deactivating the trigger stops later entries from firing it again.
			gameObject.SetActive(false);
		}
		
		
		else if (col.gameObject.name=="sidecoliders" && gameObject.name=="trigger2")
		{
			print("22222222222222222222222222");
			startnow2 = true;
			gameObject.SetActive(false);
		}
		
		
		
		else if (col.gameObject.name=="sidecoliders" && gameObject.name=="trigger3")
		{

			startnow3 = true;
			gameObject.SetActive(false);
		}
		
		
		
		else if (col.gameObject.name=="sidecoliders" && gameObject.name=="trigger4")
		{
			startnow4 = true;
			gameObject.SetActive(false);
		}
		
		else if (col.gameObject.name=="sidecoliders" && gameObject.name=="trigger5")
		{
			startnow5 = true;
			gameObject.SetActive(false);
		}
		
	}
}
