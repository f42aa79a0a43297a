using UnityEngine;

/// <summary>
/// Exposes Btn_Play for a UI button to call.
/// </summary>
public class MainButtons : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Btn_Play(){
		Application.LoadLevel(2);
	}
}
