/*
 * Counts down a per-scene time limit, shows it in timeTM, and calls Dia_TimesUp once when it runs
 * out. A click on buttonPaused pauses the game, and on Android the back key returns to scene 0.
 */
using UnityEngine;
using System.Collections;

public class TimeController : MonoBehaviour {
	public static float timeToCompleteLevel;
	int[] timeToCompleteLevels = new int[]{
		500, //0 
		180, //1
		120, //2
		200, //3
		300, //4
		300, //5
		300, //6
		400, //7
		400, //8
		450, //9
		500, //10
		550, //11
		600, //12
		120, //13
		130, //14
		200, //15
		180, //16
		120,
		130,
		160,
		450, //20
		500,
		250
	};
	public TextMesh timeTM;
	
	public static bool isTimeOver;
	public static bool isGamePaused;
	public GameObject buttonPaused;
	public Camera cam;
	private RaycastHit hit;
	private Ray ray;
	public int Counter;
	bool checkIt;
	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;
	void Start () {
		Counter = 1;
		// The table is indexed by the loaded scene number, so every scene using this needs an
		// entry, for example scene 13 gets 120 seconds.
		timeToCompleteLevel = timeToCompleteLevels[Application.loadedLevel];
		checkIt = false;
		isTimeOver = false;
		isGamePaused = false;
		if(Application.platform == RuntimePlatform.Android){
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");
		}
	}
	
	// Update is called once per frame
	void Update () {
		//code to link mainmenu to back key
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {
			Application.LoadLevel(0);
		}
		ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0)){
			if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == buttonPaused){
				GetComponent<GameDialogs>().Dia_Paused(true);
				isGamePaused = true;
				AdNetwork.showChartboost("Default");
				Time.timeScale = 0f;
			}
		}
		// Time.deltaTime is 0 while timeScale is 0, so pausing or any end dialog stops the
		// countdown.
		timeToCompleteLevel -= Time.deltaTime;
		// isTimeOver makes this fire once even though the value stays negative.
		if (timeToCompleteLevel < 0 && isTimeOver == false) {
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
			isTimeOver = true;
			Time.timeScale = 0f;
		}
		
		// The cast truncates toward zero, so 12.7 shows "12" and -0.3 shows "0".
		timeTM.text = ((int) timeToCompleteLevel).ToString();
	}
	/// <summary>
	/// Calls Dia_TimesUp on the object tagged MainCamera2 after t seconds of scaled time.
	/// </summary>
	IEnumerator Delay (float t) {
		yield return new WaitForSeconds(t);
		GameObject.FindWithTag("MainCamera2").GetComponent<GameDialogs>().Dia_TimesUp();
		
	}
}
