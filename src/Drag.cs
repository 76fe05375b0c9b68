/*
 * Drags this object under the mouse at its fixed screen depth, and sets the shared ishit flag from
 * what it last hit.
 */
using UnityEngine;
public class Drag : MonoBehaviour {

	private Vector3 point; 
	private Vector3 offsetval;
	private GameObject obj;
	public static bool ishit = true;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void  OnMouseDown()
	{
		point = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		// The stored offset keeps the grabbed point under the cursor. Without it, the object's
		// centre would jump to the cursor.
		offsetval = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x , Input.mousePosition.y,  point.z));
	}
	
	void  OnMouseDrag ()
	{
		gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, point.z)) + offsetval;
	}
	void OnCollisionEnter(Collision col1)
	{
		
		if(col1.gameObject.name =="truck" || col1.gameObject.name =="base")
		{
			ishit = true;
		}if(col1.gameObject.name =="platform")
		{
			ishit = false;
		}
		
		
	}

}
