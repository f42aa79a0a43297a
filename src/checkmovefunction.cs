using UnityEngine;

public class checkmovefunction : MonoBehaviour {
	public GameObject cube1 ;
	public GameObject cube2  ;
	public float speed2 = 6.0F;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Step for this frame: at 6 units/s and 60 fps, z1 is 0.1.
		float z1 =speed2*Time.deltaTime ;
		
		
	}
}
