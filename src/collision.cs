using UnityEngine;

public class collision : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Needs a trigger collider on one side. The other callback fires only when moved through a
	/// CharacterController.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		
		if(other.GetComponent<Collider>().name == "Cube22" )
		{
			print("sssssssssssssssssssssssssssssss");
		}
	}
	void OnControllerColliderHit(ControllerColliderHit hit) 
	{
		if(hit.collider.tag == "carcollide")
		{
			print("sssssssssssssssssssssssssssssss");
		}
	}
}
