/*
 * Tracks player health in a static HP shared by every instance, hiding life icons as it falls and
 * opening the failure dialog at zero. Collisions change HP, and Update reacts on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
public struct DamagePackage1
{
	public int Damage1 ;
	public GameObject Owner1;
}

public class playerdamage : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Resets HP to 100, because a static value carries over from an earlier scene.
		HP = 100;
	}

	public GameObject life1;
	public GameObject life2;
	public GameObject life3;
	public GameObject life4;
	public GameObject life5;
	public GameObject life6;
	public GameObject life7;
	public GameObject life8;
	public GameObject life9;
	public GameObject life10;
	public static int HP = 100;
	

	
	
	
	// Update is called once per frame
	void Update () {


		
		// Each check is independent, so at HP 35 the icons life1 through life6 are hidden.
		if (HP <= 10)
		{
			life9.SetActive (false);		}

		if (HP <= 20)
		{
			life8.SetActive (false);

		}

		if (HP <= 30) 
		{
			life7.SetActive (false);

		}

		if (HP <= 40)
		{
			life6.SetActive (false);
		}

		if (HP <= 50) 
		{
			life5.SetActive (false);		
		}

		if (HP <= 60)
		{
			life4.SetActive (false);		
		}

		if (HP <= 70) {
			life3.SetActive (false);
		
		}

		if (HP <= 80)
		{
			life2.SetActive (false); 
		}

		if (HP <= 90)
		{
			life1.SetActive (false);
		}

		if (HP <=0 ) 
		{
			life10.SetActive(false);
			// This runs on every frame while HP is zero or below, so Dia_Failed is called
			// repeatedly.
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		}
	}
	public GameObject bullet;
	
	void OnCollisionEnter(Collision hit)
	{
		
		if(hit.collider.tag == "enemybullet")
		{
			// Each enemy bullet takes one point, so it takes 100 hits to empty HP.
			HP-- ;
			Object.DestroyImmediate(hit.collider.gameObject);
			
			
		}

			
			
			
		
	}

}
