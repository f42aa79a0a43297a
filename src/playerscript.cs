/*
 * Each frame casts four 4-unit rays, forward, back, left and right, from the player's position
 * plus a per-direction offset, and kills the enemy-tagged object each ray meets. A kill raises
 * firearea.counter, turns off the enemy's BoxCollider and CharterScript, plays its death animation
 * and hides its first five children. The red marker, child 3, is hidden two seconds later by
 * lifereddisable. The four blocks differ only in direction, offset and which RaycastHit they fill.
 */
using UnityEngine;
using System.Collections;

public class playerscript : MonoBehaviour {
	RaycastHit hit,lefthit,ritehit,backhit;
	Ray ray;
	public GameObject lifegreen1,lifegreen2,lifegreen3,lifered,round;
	/// <summary>
	/// Offsets are added in world space and are not rotated with the player, while the ray
	/// directions follow its rotation.
	/// </summary>
	public Vector3 frontoffSets,leftoffSets,riteoffSets,backoffSets;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		print ("counter   "+firearea.counter);
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		// DrawRay draws the unit direction, so the debug line is 1 unit long while the cast below
		// reaches 4.
		Debug.DrawRay(transform.position + new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), forward, Color.red);
		
		if(Physics.Raycast(transform.position + new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), forward, out hit,4))
		{	
			print("sssss"+hit.collider.name);
			if(hit.collider.tag == "enemy")
			{
				// Disabling the BoxCollider, when it is the collider hit, takes the enemy out of
				// later raycasts, so it is not counted again on following frames.
				firearea.counter ++;
				hit.collider.gameObject.GetComponent<BoxCollider>(). enabled = false;
				hit.collider.gameObject.GetComponent<Animation>().CrossFade("death");

				// Assumes the enemy has at least five children in this order: three green markers,
				// the red marker, then round; fewer children throw here.
				lifegreen1=hit.collider.gameObject.transform.GetChild(0).gameObject;
				lifegreen2=hit.collider.gameObject.transform.GetChild(1).gameObject;
				lifegreen3=hit.collider.gameObject.transform.GetChild(2).gameObject;
				lifered=hit.collider.gameObject.transform.GetChild(3).gameObject;
				round=hit.collider.gameObject.transform.GetChild(4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript>().enabled=false;
				round.SetActive(false);
				lifegreen1.SetActive(false);
				lifegreen2.SetActive(false);
				lifegreen3.SetActive(false);
				StartCoroutine("lifereddisable", lifered);
					
			}
		}

		Vector3 back = transform.TransformDirection(Vector3.back);
		Debug.DrawRay(transform.position + new Vector3(backoffSets.x,backoffSets.y,backoffSets.z), back, Color.red);
		if(Physics.Raycast(transform.position + new Vector3(backoffSets.x,backoffSets.y,backoffSets.z), back, out backhit,4))
		{	
			print("sssss"+backhit.collider.name);
			// Copying into hit lets this block use the same enemy handling as the forward ray; hit
			// keeps this value until the next successful cast.
			hit = backhit;
			if(hit.collider.tag == "enemy")
			{
				firearea.counter ++;
				
				hit.collider.gameObject.GetComponent<BoxCollider>(). enabled = false;
				hit.collider.gameObject.GetComponent<Animation>().CrossFade("death");

				lifegreen1=hit.collider.gameObject.transform.GetChild(0).gameObject;
				lifegreen2=hit.collider.gameObject.transform.GetChild(1).gameObject;
				lifegreen3=hit.collider.gameObject.transform.GetChild(2).gameObject;
				lifered=hit.collider.gameObject.transform.GetChild(3).gameObject;
				round=hit.collider.gameObject.transform.GetChild(4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript>().enabled=false;
				round.SetActive(false);

				lifegreen1.SetActive(false);
				lifegreen2.SetActive(false);
				lifegreen3.SetActive(false);
				// The marker is passed in as an argument, so each kill gets its own delayed hide
				// even though the next kill overwrites the lifered field.
				StartCoroutine("lifereddisable", lifered);
					
			}
		}

		Vector3 left = transform.TransformDirection(Vector3.left);
		Debug.DrawRay(transform.position + new Vector3(leftoffSets.x,leftoffSets.y,leftoffSets.z), left, Color.red);
		if(Physics.Raycast(transform.position + new Vector3(leftoffSets.x,leftoffSets.y,leftoffSets.z), left, out lefthit,4))
		{	
			print("sssss"+lefthit.collider.name);
			hit = lefthit;
			if(hit.collider.tag == "enemy")
			{
				firearea.counter ++;
				
				hit.collider.gameObject.GetComponent<BoxCollider>(). enabled = false;
				hit.collider.gameObject.GetComponent<Animation>().CrossFade("death");

				lifegreen1=hit.collider.gameObject.transform.GetChild(0).gameObject;
				lifegreen2=hit.collider.gameObject.transform.GetChild(1).gameObject;
				lifegreen3=hit.collider.gameObject.transform.GetChild(2).gameObject;
				lifered=hit.collider.gameObject.transform.GetChild(3).gameObject;
				round=hit.collider.gameObject.transform.GetChild(4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript>().enabled=false;
				round.SetActive(false);

				lifegreen1.SetActive(false);
				lifegreen2.SetActive(false);
				lifegreen3.SetActive(false);

				StartCoroutine("lifereddisable", lifered);
					
			}
		}

		Vector3 direction = transform.TransformDirection(Vector3.right);
		Debug.DrawRay(transform.position + new Vector3(riteoffSets.x,riteoffSets.y,riteoffSets.z), direction, Color.red);
		if(Physics.Raycast(transform.position + new Vector3(riteoffSets.x,riteoffSets.y,riteoffSets.z), direction, out ritehit,4))
		{	
			print("sssss"+ritehit.collider.name);
			hit = ritehit;
			if(hit.collider.tag == "enemy")
			{
				firearea.counter ++;
				
				hit.collider.gameObject.GetComponent<BoxCollider>(). enabled = false;
				hit.collider.gameObject.GetComponent<Animation>().CrossFade("death");

				lifegreen1=hit.collider.gameObject.transform.GetChild(0).gameObject;
				lifegreen2=hit.collider.gameObject.transform.GetChild(1).gameObject;
				lifegreen3=hit.collider.gameObject.transform.GetChild(2).gameObject;
				lifered=hit.collider.gameObject.transform.GetChild(3).gameObject;
				round=hit.collider.gameObject.transform.GetChild(4).gameObject;
				hit.collider.gameObject.transform.GetComponent<CharterScript>().enabled=false;
				round.SetActive(false);

				lifegreen1.SetActive(false);
				lifegreen2.SetActive(false);
				lifegreen3.SetActive(false);
				StartCoroutine("lifereddisable", lifered);
					
			}
		}
	}
	/// <summary>
	/// Runs once per kill with its own marker; it waits 2 s of scaled time, so it stalls while
	/// Time.timeScale is 0.
	/// </summary>
	IEnumerator lifereddisable(GameObject red)
	{
		yield return new WaitForSeconds (2);
		red.SetActive (false);
		
	}
}
