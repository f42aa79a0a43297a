using UnityEngine;
using System.Collections;

public class pizaboywalk : MonoBehaviour {
	public GameObject gamecontrols;

	// Use this for initialization
	void Start () {
		StartCoroutine ("abc");
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// After 30 s the walker removes itself, tells the camera "SetTar2", and gives the player back
	/// their controls.
	/// </summary>
	IEnumerator abc()
	{
		yield return new WaitForSeconds (30);
		Destroy (transform.gameObject);
		// These lines still run after Destroy, because destruction only takes effect at the end of
		// the frame.
		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
		gamecontrols.SetActive (true);
	}
}
