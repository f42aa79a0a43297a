/*
 * Drives the lives display and the level end from static counters. result counts lives lost and
 * hides one icon per step; reaching 5 starts levelfailed. eneresult reaching 2 in scenes 3 to 7,
 * or 3 in scenes 8 to 12, starts lvlcomplete. The static bus from excavatorselectionscript picks
 * which robot and moveturn objects those coroutines act on.
 */
using UnityEngine;
using System.Collections;
public class lifedestroy : MonoBehaviour {
	public static int count = 0;
	public static int count2 = 0;
	public static int count3 = 0;
	public static int result = 0;
	public static int enecount;
	public static int enecount2;
	public static int enecount3;
	public static int eneresult;

	public GameObject life1,life2,life3,life4,life5;
	public TextMesh enedisplay;
	public GameObject moveturn,moveturngreen,moveturnbumble,moveturnwhite;
	public GameObject robo,robogreen,robobumble,robowhite;
	bool completed;
	// Use this for initialization
	void Start () {
		enecount2=0;
		enecount=0;
		enecount3=0;
		count=0;
		count2=0;
		count3=0;
		result=0;
	}
	// Update is called once per frame
	void Update () {

		// completed is set at the start of lvlcomplete, before its first yield, so the next frame
		// does not start it again.
		if (Application.loadedLevel >= 3 && Application.loadedLevel <= 7 && eneresult == 2 && !completed){
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel >= 8 && Application.loadedLevel <= 12 && eneresult == 3 && !completed){
			StartCoroutine ("lvlcomplete");
		}


		if (excavatorselectionscript.bus == 1)
		{
			moveturn=moveturngreen;
			robo=robogreen;
		}
		if (excavatorselectionscript.bus == 2)
		{
			moveturn=moveturnbumble;
			robo=robobumble;
		}
		if (excavatorselectionscript.bus == 3)
		{
			moveturn=moveturnwhite;
			robo=robowhite;
		}


		if (result == 1) {
			life1.SetActive (false);
		}
		if (result == 2) {
			life2.SetActive (false);
		}
		if (result == 3) {
			life3.SetActive (false);
		}
		if (result == 4) {
			life4.SetActive (false);
		}
		if (result == 5) {
			// Moving result past 5 before starting levelfailed keeps later frames from starting it
			// a second time.
			result = 6;
			print ("resultagain" + result);
			life5.SetActive (false);
			result = 6;
			StartCoroutine ("levelfailed");
		}
	}
	IEnumerator levelfailed(){
		robo.GetComponent<Animation>().CrossFade ("death");
		moveturn.SetActive(false);
		yield return new WaitForSeconds (2.8f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		Time.timeScale=0;
	}
	IEnumerator lvlcomplete(){
		completed = true;
		moveturn.SetActive(false);
		yield return new WaitForSeconds (2f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
		Time.timeScale=0;
	}

}
