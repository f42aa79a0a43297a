/*
 * Shows MD at start, and when LSB is clicked through cam starts a short coroutine that hides MD
 * and activates dummytrain.
 */
using UnityEngine;
using System.Collections;

public class LevelStart : MonoBehaviour {
	public GameObject MD;
	public GameObject LSB;
	public GameObject Loading;
	public GameObject dummytrain;
	public Camera cam;
	
	private RaycastHit hit;
	private Ray ray;
	void Start () {

		MD.SetActive(true);
	}

	void Update () {
		
		ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0)){
			if (Physics.Raycast(ray, out hit)){
				if (hit.collider.gameObject == LSB){
					// Each click on LSB starts another coroutine, and each one repeats the same
					// two SetActive calls.
					StartCoroutine("levelStart");
					
				}
			}
		}
	
	}
	IEnumerator levelStart() {
		// The 0.1 second wait uses scaled time, so it never completes while timeScale is 0.
		yield return new WaitForSeconds(0.1f);
		MD.SetActive(false);
		dummytrain.SetActive(true);
		
	}
}
