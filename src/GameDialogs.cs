/*
 * Runs the end-of-level, time-up and pause dialogs for a gameplay scene and handles their buttons,
 * either through a raycast from cam against collider names in Update or through the public Btn_
 * methods. Each Dia_ method hides the weapon buttons, joysticks and unit groups, then shows its
 * own panel over allBG, mutes audio and, except Dia_Paused, raises the TimeController.isGamePaused
 * flag it shares with TimeController. Resuming reads SwitchFire.onoff to bring back the controls
 * of only the active fighter. Success also banks cash and raises the LevelOpen unlock stored in
 * PlayerPrefs.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {
	/// <summary>
	/// Static, so every GameDialogs shares it; Start sets it true and showads clears it, so at most
	/// one interstitial is requested between Start calls.
	/// </summary>
	public static bool adschecker = true;
	public GameObject success;
	public GameObject failed;
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;
	public GameObject allBG;
	public GameObject pause;
	public GameObject cashbar;
	public GameObject targetbar;
	public TextMesh timesuccess;
	public TextMesh timefail;
	public GameObject switchfire;
	public GameObject fighter1;
	public GameObject fighter2;
	public TextMesh cash;
	public GameObject bulletfire;
	public GameObject missilefire;
	public GameObject js1,js2,js3,js4;
	public GameObject helis;
	public GameObject persons;
	public GameObject jeeps;
	public GameObject tanks;
	public GameObject btn_Paused;
	public Camera cam;
	private RaycastHit hit;
	private Ray ray;
	public GameObject loading;
	int[] timeToCompleteLevels = new int[]{0,
		0,0,10,160,140,120,100,120,130,145,150,165};

    void Start () {
		AudioListener.volume = 1;
		adschecker = true;
		// PlayerPrefs.GetInt returns 0 when "myCash" has never been saved, so a fresh install
		// shows 0.
		cash.text=PlayerPrefs.GetInt("myCash").ToString();
		// Time.timeScale is global and survives scene loads, so this undoes the 0 left by an end
		// dialog before Restart or Next.
		Time.timeScale = 1f;
		// Replaces the inspector value with the object found at that hierarchy path, or null if
		// there is none.
		btn_Paused=GameObject.Find("controllers/pause");
	}
	void showads(){
		if (adschecker == true){
			AdMob.showInterstitial();
			adschecker = false;
		}
	}

	void Update () {
		ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0)){
			// Buttons are matched by collider name, not by reference; a hit on a collider whose
			// name matches none of the strings below does nothing, and each check is a separate
			// if.
			if (Physics.Raycast(ray,out hit)){
				print(hit.collider.name+"Button Name");
				
				if(hit.collider.name =="main"){
					Application.LoadLevel(0);
				}
				
				// Dia_Paused(false) hides every weapon control, so only the active fighter's set
				// is turned back on: onoff 0 restores fighter1 with js1, js2 and bullets, onoff 1
				// restores fighter2 with js3, js4 and missiles, and any other value leaves both
				// off.
				if (hit.collider.name == "Resume"){ //paused panel
					Dia_Paused(false);
					AudioListener.volume = 1;
					switchfire.SetActive(true);
					if (SwitchFire.onoff == 0){
						fighter1.GetComponent<Indicator>().enabled = true;
						js1.SetActive(true);
						js2.SetActive(true);
						bulletfire.SetActive(true);
					}
					if (SwitchFire.onoff == 1){
						fighter2.GetComponent<Indicator>().enabled = true;
						js3.SetActive(true);
						js4.SetActive(true);
						missilefire.SetActive(true);
					}
					TimeController.isGamePaused = false;
					Time.timeScale = 1f;
				}
				if (hit.collider.name=="Restart"){//over panels
					AudioListener.volume = 1;
					Application.LoadLevel(Application.loadedLevel);
					loading.SetActive(true);
				}
				if (hit.collider.name == "next"){
					AudioListener.volume = 1;
					// Moves to the next build index, for example scene 5 loads scene 6.
					Application.LoadLevel(Application.loadedLevel+1);
					loading.SetActive(true);
				}
			}
		}
	}
	 public void Dia_Success(){
		showads();
		// Adds 100 on every call, for example 250 becomes 350.
		PlayerPrefs.SetInt("myCash",PlayerPrefs.GetInt("myCash")+100);
		AudioListener.volume = 0;
		TimeController.isGamePaused = true;
		success.SetActive(true);
		bulletfire.SetActive(false);
		missilefire.SetActive(false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator>().enabled = false;
		fighter2.GetComponent<Indicator>().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive(false);
		js2.SetActive(false);
		js3.SetActive(false);
		js4.SetActive(false);
		allBG.SetActive(true);
		// Hides the cash bar and pause button together with the unit groups already turned off
		// above.
		DisableVehControls(false);
		
		// Unlocking new level
		if(PlayerPrefs.GetInt("LevelOpen") < Application.loadedLevel-1){
			PlayerPrefs.SetInt("LevelOpen",Application.loadedLevel-1);
		}
		// With timeScale 0 Time.deltaTime is 0, which also freezes TimeController's countdown.
		Time.timeScale = 0f;
	}
	
	/// <summary>
	/// Same shutdown as Dia_Success but with the failed panel, no cash reward and no unlock.
	/// </summary>
	public void Dia_Failed (){
		showads();
		AudioListener.volume = 0;
		TimeController.isGamePaused = true;
		bulletfire.SetActive(false);
		missilefire.SetActive(false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator>().enabled = false;
		fighter2.GetComponent<Indicator>().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive(false);
		js2.SetActive(false);
		js3.SetActive(false);
		js4.SetActive(false);
		failed.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		Time.timeScale = 0f;
	}

	
	/// <summary>
	/// The argument only controls the pause panel and backdrop; weapons, joysticks and units are
	/// always hidden, and DisableVehControls(!a) hides the HUD on pause but shows the cash bar,
	/// pause button and unit groups again on resume. Time scale and the pause flag are left to the
	/// callers.
	/// </summary>
	public void Dia_Paused (bool a){
		AudioListener.volume = 0;
		bulletfire.SetActive(false);
		missilefire.SetActive(false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator>().enabled = false;
		fighter2.GetComponent<Indicator>().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive(false);
		js2.SetActive(false);
		js3.SetActive(false);
		js4.SetActive(false);
		paused.SetActive(a);
		allBG.SetActive(a);
		DisableVehControls(!a);
	}
	
	/// <summary>
	/// Unlike the other dialogs it leaves audio, time scale and the weapon controls as they are.
	/// </summary>
	public void Dia_GameOver (){
		TimeController.isGamePaused = true;
		gameover.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
	}

	/// <summary>
	/// Time scale is not changed here; TimeController sets it to 0 right after calling this.
	/// </summary>
	public void Dia_TimesUp () {
		showads();
		AudioListener.volume = 0;
		TimeController.isGamePaused = true;
		bulletfire.SetActive(false);
		missilefire.SetActive(false);
		switchfire.SetActive(false);
		fighter1.GetComponent<Indicator>().enabled = false;
		fighter2.GetComponent<Indicator>().enabled = false;
		tanks.SetActive(false);
		persons.SetActive(false);
		helis.SetActive(false);
		jeeps.SetActive(false);
		js1.SetActive(false);
		js2.SetActive(false);
		js3.SetActive(false);
		js4.SetActive(false);
		timesup.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
	}
	
	/// <summary>
	/// The argument is visibility, true shows and false hides, so the unit groups come back when a
	/// pause ends.
	/// </summary>
	public void DisableVehControls (bool a){
		cashbar.SetActive(a);
		pause.SetActive(a);
		helis.SetActive(a);
		persons.SetActive(a);
		jeeps.SetActive(a);
		tanks.SetActive(a);
	}
	
	public void Btn_Main (){
		Application.LoadLevel(0);
	}

	public void Btn_Restart (){
		AudioListener.volume = 1;
		Application.LoadLevel(Application.loadedLevel);
		loading.SetActive(true);
	}
	public void Btn_Next (){
		AudioListener.volume = 1;
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	/// <summary>
	/// Same steps as the Resume branch in Update, for use as a UI callback.
	/// </summary>
	public void Btn_Resume(){
		Dia_Paused(false);
		switchfire.SetActive(true);
		if (SwitchFire.onoff == 0){ // fighter1
			fighter1.GetComponent<Indicator>().enabled = true;
			js1.SetActive(true);
			js2.SetActive(true);
			bulletfire.SetActive(true);
		}
		if (SwitchFire.onoff == 1){ // fighter2
			fighter2.GetComponent<Indicator>().enabled = true;
			js3.SetActive(true);
			js4.SetActive(true);
			missilefire.SetActive(true);
		}

		AudioListener.volume = 1;
		TimeController.isGamePaused = false;
		Time.timeScale = 1f;
	}
}
