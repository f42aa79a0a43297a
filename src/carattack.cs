using UnityEngine;

public class carattack : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter (Collision  col)
	{
		// Matches by exact name "enemy2". That object must carry both CharterScript and Animation.
		if(col.collider.name == "enemy2")
		{
			print("sadasdasdasdasdasdasd");
		
			col.collider.transform.GetComponent<CharterScript>().enabled = false;
			col.collider.GetComponent<Animation>().Stop("walk");
			col.collider.GetComponent<Animation>().CrossFade("idle2");
		}
	}
}
