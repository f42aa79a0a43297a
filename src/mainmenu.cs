/*
 * Main menu. Start starts the ad networks, shows an interstitial, and on Android builds a native
 * exit dialog through AndroidJavaClass. Update routes taps, hit-tested with a ray from the main
 * camera, by collider name: play loads scene 2, moreapps and feedback call AdNetwork, and exit,
 * like the Escape key, shows the native dialog on Android.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
	
public class mainmenu : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	public GameObject dialogexit,fb,exit,play,moreapps;
	public GameObject yes,no;
	AndroidJavaClass exitClass = null;
	AndroidJavaObject exitClassObject= null;
	public static bool ads=false;

	// Use this for initialization
	void Start () 
	{
		AdNetworkID_Android.LoadAdNetworks();
		HeyzapAds.start (AdNetworkID_Android.HEYZAP_PUBLISHER_ID, 0);
		HZInterstitialAd.fetch("default");
		HZInterstitialAd.show("default");


		// exitClassObject is created only on Android; the exit handlers call it only there.
		if( Application.platform == RuntimePlatform.Android)	
		{
			exitClass = new AndroidJavaClass( "com.unity.exitdialog.MainActivity" );
			// Calls the static Java method instance and keeps the object it returns; later
			// ShowExitDialog calls go to that object.
			exitClassObject = exitClass.CallStatic< AndroidJavaObject >( "instance" );  
			exitClassObject.Call("CreateExitDialog");
		}	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			AdMob.showInterstitial();

			exitClassObject.Call("ShowExitDialog"); 
		}
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast(ray,out hit))
		{
			if(Input.GetMouseButtonDown(0))
			{ 
				Debug.Log (hit.collider.name);
				if(hit.collider.name == "play")
				{ 
					Application.LoadLevel (2);
				}
				if(hit.collider.name == "moreapps" || hit.collider.gameObject == moreapps)
				{
					AdNetwork.moreAppsLink ();
				}
				if(hit.collider.name == "feedback")
				{
					AdNetwork.SendFeedbackMail ();
				}
				if(hit.collider.name == "exit" && Application.platform == RuntimePlatform.Android)
				{
					exitClassObject.Call("ShowExitDialog");

				}				
			}
		}
	}
	/// <summary>
	/// Waits 0.2 s of scaled time, then sets the sprite's tint back to white; gob needs a
	/// SpriteRenderer.
	/// </summary>
	IEnumerator changecolor(GameObject gob){
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer> ().color = Color.white;
	}
}
