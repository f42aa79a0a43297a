using UnityEngine;

public class shift : MonoBehaviour {

	public GameObject t;
	public Material[] materials;
	// Use this for initialization
	void Start () {
		// This assumes the renderer on t has at least 11 materials, or the loop throws.
		materials = new Material[11];
		for (int i = 0; i < materials.Length; i++) {
			materials [i] = t.transform.GetComponent<Renderer> ().materials [i];

		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
