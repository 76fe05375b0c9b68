/*
 * Computes a button scale factor through static fields; buttoncalculations calls the four steps in
 * order because each step reads the field the step before it wrote.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

	public static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;

	
	public static void xfun(float buttonwidth,float buttonheight){

		xval = buttonwidth / buttonheight;
	} 


	public static void xdashfun(float buttonwidth,float pageres, float minscreen){

		xdashval = buttonwidth * minscreen / pageres;

	
	}

	public static void ydashfun(float minscreen,float xdashval){
		
		ydashval = minscreen / xdashval;
		
		
	}

	public static void zfun(){
		
		zval = xval * ydashval;
		
		
	}

	/// <summary>
	/// Example: width 200, height 100, pageres 1000 and minscreen 500 give xval 2, xdashval 100,
	/// ydashval 5 and zval 10, which equals pageres / buttonheight.
	/// </summary>
	public static void buttoncalculations (float buttonwidth,float buttonheight,float pageres, float minscreen){
	
		xfun (buttonwidth,buttonheight);
		xdashfun (buttonwidth,pageres,minscreen);
		ydashfun (minscreen,xdashval);
		zfun();



	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
