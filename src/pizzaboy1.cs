/*
 * After 10.7 s, hides the box, shows the pizza and plays idlebaba on animationBaba; after another
 * 10.7 s, about 21.4 s in all, it destroys its own GameObject.
 */
using UnityEngine;
using System.Collections;

public class pizzaboy1 : MonoBehaviour {
	public GameObject pizzaboyBox,pizza,animationBaba;

	// Use this for initialization
	void Start () {
		
		StartCoroutine ("pizzaboy");
	}
	// Update is called once per frame
	void Update () {
	
	}
	 IEnumerator pizzaboy()
	{
		yield return new WaitForSeconds (10.7f);

		pizzaboyBox.SetActive(false);
		pizza.SetActive (true);
		animationBaba.GetComponent<Animation>().Play("idlebaba");
		yield return new WaitForSeconds (10.7f);
		Destroy (transform.gameObject);
	}
}
