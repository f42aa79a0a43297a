/*
 * Handles the player vehicle's triggers and collisions. Touching a cars-tagged object, or bumping
 * into anything not tagged ground, destination or parkref, starts levelFailed; the destination or
 * Parking5 trigger starts enim for the success dialog. Each parking trigger freezes the rigidbody
 * and hides itself and gamecontrol, and four of the five snap the vehicle onto a reference
 * transform. Both end coroutines stop the game by setting Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class heicalcollision : MonoBehaviour {
	
	int life = 150;
	RaycastHit hit;
	public GameObject parking,parking3,destinationPoint,parkingRef,parkingRef2,parkingRef4;
	Camera cam;
	public GameObject[] playerLife;
	public AudioClip completeSound;
	public GameObject arrow1,arrow2,arrow3,arrow4;
	public GameObject parking22,parking33,parking44,wall2;
	public GameObject liefs;
	bool p2,p3,p4;
	bool p;
	/// <summary>
	/// Static so other scripts can see that the Parking trigger was reached; Start clears it.
	/// </summary>
	public static bool pizzaboy=false;
	public GameObject gamecontrol,vanObj;
	public GameObject hukIcon;
	public AudioClip crash;
	public int lifeCount=0;
	bool isCollided;
	public AudioClip failSound;

	
	void Start () {

		p=false;
		pizzaboy=false;
		// FindWithTag returns only active objects, so the pause object must be active in the scene
		// when this starts.
		GameObject.FindWithTag("pause").SetActive(true);
		cam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
	}
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider col)
	{



		// A car hit also disables that car's CharterScript, so that script no longer runs on the
		// car.
		if(col.GetComponent<Collider>().tag == "cars")
		{
			GetComponent<Rigidbody>().isKinematic=true;
			col.GetComponent<Collider>().gameObject.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("levelFailed");
		}
		if(col.GetComponent<Collider>().name == "destination")
		{	
			GetComponent<Rigidbody>().isKinematic=true;
			StartCoroutine("enim");
		}
		// Each p flag lets its parking trigger act only once; Parking5 has no such flag.
		if(col.GetComponent<Collider>().name == "Parking" && p == false)
		{
			col.GetComponent<Collider>().gameObject.SetActive(false);
			vanObj.SetActive(false);
			GetComponent<Rigidbody>().isKinematic=true;
			GetComponent<heicalcollision>().enabled=false;
			destinationPoint.SetActive(true);
			gamecontrol.SetActive(false);
			pizzaboy=true;
			p=true;
		}
		if(col.GetComponent<Collider>().name == "Parking3" && p2 == false)
		{
			// Takes x and z from the reference but keeps the vehicle's own height, so it snaps
			// into the bay without a vertical jump.
			transform.position = new Vector3(parkingRef.transform.position.x,transform.position.y,parkingRef.transform.position.z);
			transform.rotation=parkingRef.transform.rotation;
			col.GetComponent<Collider>().gameObject.SetActive(false);
			GetComponent<Rigidbody>().isKinematic=true;
			arrow3.SetActive(false);
			arrow4.SetActive(true);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar");
			parking44.SetActive(true);
			gamecontrol.SetActive(false);
			p2=true;
		}
		if(col.GetComponent<Collider>().name == "Parking2" && p3 == false)
		{
			transform.position = new Vector3(parkingRef2.transform.position.x,transform.position.y,parkingRef2.transform.position.z);
			transform.rotation=parkingRef2.transform.rotation;
			GetComponent<Rigidbody>().isKinematic=true;
			gamecontrol.SetActive(false);
			parking33.SetActive(true);
			arrow2.SetActive(false);
			arrow3.SetActive(true);
			col.GetComponent<Collider>().gameObject.SetActive(false);
			p3=true;
		}
		if(col.GetComponent<Collider>().name == "Parking4" && p4 == false)
		{
			parking44.SetActive(true);
			arrow3.SetActive(false);
			col.GetComponent<Collider>().gameObject.SetActive(false);
			GetComponent<Rigidbody>().isKinematic=true;
			gamecontrol.SetActive(false);
			transform.position =new Vector3(parkingRef4.transform.position.x,transform.position.y,parkingRef4.transform.position.z);
			transform.rotation=parkingRef4.transform.rotation;
			p4=true;
		}


		if(col.GetComponent<Collider>().name == "Parking5")
		{
			col.GetComponent<Collider>().gameObject.SetActive(false);
			GetComponent<Rigidbody>().isKinematic=true;
			gamecontrol.SetActive(false);
			transform.position =new Vector3(parkingRef4.transform.position.x,transform.position.y,parkingRef4.transform.position.z);
			transform.rotation=parkingRef4.transform.rotation;
			StartCoroutine("enim");

		}
	}
	IEnumerator enim()
	{
		// Waits 2 seconds of scaled game time before the success sound and dialog; the rigidbody
		// was already frozen by the trigger.
		yield return new WaitForSeconds (2f);
		transform.GetComponent<Rigidbody>().isKinematic=true;
		GetComponent<AudioSource>().clip=completeSound;
		GetComponent<AudioSource>().PlayOneShot(completeSound);
		cam.GetComponent<GameDialogs>().Dia_Success();
		gamecontrol.SetActive(false);
		Time.timeScale = 0;

	}

		void OnCollisionEnter(Collision col)
		{
		// isCollided makes one contact start levelFailed only once; OnCollisionExit clears it when
		// a non-ground contact ends, so a later bump can start it again.
		if(col.collider.tag != "ground" && col.collider.tag != "destination" && col.collider.tag != "parkref" && isCollided==false)
		{
			Debug.Log("Bus Takra with Cone "+ life);
		StartCoroutine("levelFailed");
		isCollided=true;
		}
		
		// Objects named cone already fail the level through the check above unless tagged ground,
		// destination or parkref; this branch only logs.
		if(col.collider.name == "cone")
		{	
		Debug.Log("Bus Takra with Cone");
		}
		
	}





	/// <summary>
	/// Waits 0.02 s, tells the camera hierarchy to run hit, and freezes the vehicle and disables
	/// this component. After 10 s it shows the failed dialog, stops time and plays the fail sound.
	/// </summary>
	IEnumerator levelFailed(){
		yield return new WaitForSeconds (0.02f);
		
		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("hit");
		GetComponent<Rigidbody>().isKinematic=true;
		transform.GetComponent<heicalcollision> ().enabled = false;
		yield return new WaitForSeconds (10f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		Time.timeScale = 0;
		Debug.Log ("Bhai g dobara start karo");
		GetComponent<AudioSource>().clip = failSound;
		GetComponent<AudioSource>().PlayOneShot(failSound);
	}
	void OnCollisionExit(Collision col)
	{
		if(col.collider.tag != "ground" && enabled)
		{
			isCollided=false;
		}
	}

}
