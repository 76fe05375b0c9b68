using UnityEngine;

/// <summary>
/// Each falling object lowers the cargo count only once, however often it touches the platform or
/// dead point.
/// </summary>
public class Objhit : MonoBehaviour {

	private bool hitground;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision col)	
	{
		if (col.gameObject.name == "platform" ||col.gameObject.name =="road_DeadPoint") {
			if (hitground == false) {
				hitground = true;
				print ("gonee");
				selectlevel.goodscount -= 1;
				if(selectlevel.goodscount <= 0)
				{
					selectlevel.goodscount = 0;
				}

			} else {
				
			}
					
		}
	}


}
