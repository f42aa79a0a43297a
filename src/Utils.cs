/*
 * Scales positions from an 800 by 480 reference layout to the current screen size.
 */
using UnityEngine;

public class Utils {
	
	public bool isBackKeyPressed(){
		return (Input.GetKeyDown(KeyCode.Escape));
	}
	
	public static float percX(float valX){
		
		float currpercval = ((valX/800)*100);
		// For example, 400 on a 1920-wide screen is 50 percent, giving 960.
		return ((currpercval/100)*Screen.width);
		
	}
	
	public static float percY(float valY){
		float currpercval = ((valY/480)*100);
		return ((currpercval/100)*Screen.height);
	}
	/// <summary>
	/// getX and getY use the same formulas as percX and percY.
	/// </summary>
	public static float getX(float valX){
		
		float currpercval = ((valX/800)*100);
		return ((currpercval/100)*Screen.width);
		
	}
	
	public static float getY(float valY){
		float currpercval = ((valY/480)*100);
		return ((currpercval/100)*Screen.height);
	}

}
