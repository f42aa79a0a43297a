/*
 * Works like attackdistance but with a 300-unit range and animations: e1animations cross-fades to
 * "firinggirl" while attacking and to "walk" while patrolling.
 */
using UnityEngine;
using System.Collections;

public class attackdistance1 : MonoBehaviour 
{
	public Transform player;
	public Transform enmy;
	public GameObject e1animations;
	public float distance;
	void Start()
	{
		distance = Vector3.Distance(player.transform.position,enmy.transform.position);
	}
	
	void Update()
	{
		distance = Vector3.Distance(player.transform.position,enmy.transform.position);
		
		if(distance <= 300)
		{
			if(gameObject.GetComponent<WeaponLauncher>().Ammo > 0)
			{
				transform.GetChild(2).gameObject.SetActive(true);	
			}
			
			else
			{
				transform.GetChild(2).gameObject.SetActive(false);	
			}
			gameObject.GetComponent<AILook>().enabled = true;
			gameObject.GetComponent<WeaponController>().enabled = true;
			gameObject.GetComponent<WeaponLauncher>().enabled = true;
			gameObject.GetComponentInParent<CharterScript1>().enabled = false;
			// CrossFade runs every frame in range; an already playing clip just keeps going.
			e1animations.GetComponent<Animation>().CrossFade ("firinggirl");
		}
		else
		{
			transform.GetChild(2).gameObject.SetActive(false);	
			gameObject.GetComponent<AILook>().enabled = false;
			gameObject.GetComponent<WeaponController>().enabled = false;
			gameObject.GetComponent<WeaponLauncher>().enabled = false;
			gameObject.GetComponentInParent<CharterScript1>().enabled = true;
			e1animations.GetComponent<Animation>().CrossFade ("walk");
		}
	}
	/// <summary>
	/// Activates child 3 after half a second of scaled time.
	/// </summary>
	IEnumerator reload() {
		yield return new WaitForSeconds(0.5f);
		transform.GetChild(3).gameObject.SetActive(true);
	}
}
