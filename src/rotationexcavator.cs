/*
 * Spins this object about its y axis at 18 degrees per second, one full turn every 20 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class rotationexcavator : MonoBehaviour {

	public Texture trexdifuse1,t2;
	
	
	// Use this for initialization
	void Start () {
		
	}

	void Changemat () {

	}

	void Update () {
		transform.Rotate(0,18*Time.deltaTime, 0);
	}
}
