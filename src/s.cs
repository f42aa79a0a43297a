using UnityEngine;

public class s : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This restarts the clip from the beginning every frame.
		transform.GetComponent<AudioSource> ().Play ();

	}
}
