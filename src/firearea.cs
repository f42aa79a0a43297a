/*
 * Holds the static counter that playerscript raises once per enemy it kills; Start sets it back to
 * zero, and Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class firearea : MonoBehaviour {

	public float firerate = 1;
	public float speed = 5;
	public Camera cam;
	RaycastHit hit;
	public GameObject fire;
	public GameObject clone;
	Ray ray;
	public GameObject dragonMouthPosition;
	float nextfire;
	bool check;
	public GameObject cube3,cube2,cube1,groundBase,touch;
	public static int counter = 0;
	public TextMesh count;
	float step;
	public float speed2 = 50;


	// Use this for initialization
	void Start () {
		check=false;
		counter=0;
	}
	
	// Update is called once per frame
	void Update () {


	}
}
