using UnityEngine;

public class playerlifecontroller : MonoBehaviour {

	public static int HP ;


	void Start () {
		
		// HP is static, so any instance's Start resets the shared count.
		HP = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		

		print ("My Life " + HP);


	}

	void OnCollisionEnter (Collision hit)
	{

		if (hit.collider.tag == "Player")
		{
			HP++;
		}
	}
}
