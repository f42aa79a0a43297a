/*
 * Each frame switches this enemy between attacking and patrolling by its distance to the target.
 * It needs WeaponLauncher, AILook and WeaponController on this object, CharterScript1 on it or a
 * parent, and at least three children.
 */
using UnityEngine;

public class attackdistance : MonoBehaviour 
{
	public Transform player;
	public Transform enmy;
	
	public float distance;
	void Start()
	{
		distance = Vector3.Distance(player.transform.position,enmy.transform.position);
	}
	
	void Update()
	{
		distance = Vector3.Distance(player.transform.position,enmy.transform.position);
		
		// Within 400 units, attack components run and the parent's movement script stops; beyond
		// that the states flip.
		if(distance <= 400)
		{
			// Child 2 shows only while ammo remains, so at distance 250 with 0 Ammo the AI still
			// aims but child 2 stays hidden.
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
		}
		else
		{
			transform.GetChild(2).gameObject.SetActive(false);	
			gameObject.GetComponent<AILook>().enabled = false;
			gameObject.GetComponent<WeaponController>().enabled = false;
			gameObject.GetComponent<WeaponLauncher>().enabled = false;
			gameObject.GetComponentInParent<CharterScript1>().enabled = true;
		}
	}
}
