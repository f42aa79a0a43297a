using UnityEngine;

public class asdasdasd : MonoBehaviour {
	public GameObject water;
	public GameObject waterfall;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 /// <summary>
	 /// OnMouseDown fires only when this object has a collider. A click activates waterfall.
	 /// </summary>
	 void OnMouseDown() {
		
		waterfall.SetActive(true);
	}
}
