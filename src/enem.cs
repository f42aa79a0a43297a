using UnityEngine;

public class enem : MonoBehaviour {
	public Transform Target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 1 unit per second toward Target and stops on it without overshooting.
		transform.position = Vector3.MoveTowards(transform.position, Target.position, 1f*Time.deltaTime);
	}
}
