using UnityEngine;
using System.Collections;

public class cameraControll : MonoBehaviour {
	public GameObject targetObject;
	// Use this for initialization
	void Start () {
		StartCoroutine("delayTime");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Turns off targetObject's CharterScript 3 seconds after Start. The wait uses scaled time, so
	/// timeScale 0 holds it.
	/// </summary>
	IEnumerator delayTime() {
		yield return new WaitForSeconds(3);
		targetObject.GetComponent<CharterScript>().enabled = false;
		yield return new WaitForSeconds(2);
	}
}
