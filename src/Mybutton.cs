/*
 * Tests whether a screen ray through the current mouse position hits a given object first, against
 * Camera.main or a passed camera. The static HitChecker overloads forward to the instance stored
 * in mybutton, which Start fills, so they need Start to have run.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour {
	
	private RaycastHit hit;
	private Ray ray;
	
	public static Mybutton mybutton;
	void Start(){
		mybutton = new Mybutton();
	}
	public static bool HitChecker(GameObject button){
	return mybutton.Basichit(button);
	}
	public static bool HitChecker(GameObject button,Camera hcamera){
		return mybutton.Basichit(button,hcamera);
	}
	
	
	/// <summary>
	/// True only when the nearest collider hit belongs to exactly this GameObject; a hit on one of
	/// its children returns false.
	/// </summary>
	public bool Basichit(GameObject button){
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit)){
			if (hit.collider.gameObject  == button){
				return true;
				
			} else {
				return false;
			}
			
		} else {
			return false;
		}
	}
	public bool Basichit(GameObject button,Camera camera){
		ray = camera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit)){
			if (hit.collider.gameObject  == button){
				return true;
				
			} else {
				return false;
			}
			
		} else {
			return false;
		}
	}
	
}
