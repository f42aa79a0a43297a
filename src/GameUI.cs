/*
 * Tracks the shared kill counter for the current level and shows it, with the player's HP, on
 * TextMeshes. OnGUI uses Mode to switch the player between active and paused. Update compares
 * count with a per-level target and, once it is reached, starts lvlComplete, which waits two
 * seconds, freezes time and opens the success dialog.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class GameUI : MonoBehaviour 
{
	public GUISkin skin;
	public Texture2D Logo;
	public int Mode;	// 0:Gameplay, 1: Start, 2: Pause
	

	/// <summary>
	/// Static, so every instance and any other class share one counter; Start zeroes it when a
	/// scene begins.
	/// </summary>
	public static int count=0;

	private GameManager game;
	private PlayerController play;
	private WeaponController weapon;
	public TextMesh armor,countUI;
	bool completed;

void Start ()
	{
		count=0;
		game = (GameManager)FindObjectOfType(typeof(GameManager));
		play = (PlayerController)FindObjectOfType(typeof(PlayerController));
		if (!!play) weapon = play.GetComponent<WeaponController>();
	}
	
	void Update()
	{
		print ("Enemy Killed = " + count);
		countUI.text = count.ToString();
		// Set by lvlComplete, it stops the coroutine from being started again on every later
		// frame.
		if (completed) return;
		// Each level index has its own target, e.g. level 3 completes at 5 kills and levels 7 and
		// 8 both complete at 10.
		if (Application.loadedLevel == 3 && count == 5) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 4 && count == 7) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 5 && count == 8) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 6 && count == 9) {
			StartCoroutine ("lvlComplete");
		}

		if (Application.loadedLevel == 7 && count == 10) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 8 && count == 10) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 9 && count == 12) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 10 && count == 15) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 11 && count == 18) {
			StartCoroutine ("lvlComplete");
		}
		if (Application.loadedLevel == 12 && count == 20) {
			StartCoroutine ("lvlComplete");
		}
	}

	public void OnGUI()
	{
		if (!!skin)
		{
			GUI.skin = skin;
		}

		switch(Mode)
		{
		case 0:	// Normal Gameplay //
			// Pause Button //
			if (Input.GetKeyDown (KeyCode.Escape)) 
			{
				Mode = 2;
			}
	
	
	
			if (!!play)
			{
				play.Active = true;
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
				GUI.skin.label.fontSize = 30;
				armor.text= play.GetComponent<DamageManager>().HP.ToString();
				GUI.skin.label.alignment = TextAnchor.UpperLeft;
			} else
			{
				// While no player has been found, this searches again on each GUI call until one
				// exists.
				play = (PlayerController)FindObjectOfType(typeof(PlayerController));
				if (!!play) weapon = play.GetComponent<WeaponController>();
			}
			break;
		case 1: // Start Menu //
			if (!!play)
			{
				play.Active = false;
			}
			break;
		case 2: // Pause Menu //
			
			if (!!play)
			{
				play.Active = false;
			}
		
			break;
			
		
		}
	}
	IEnumerator lvlComplete()
	{
		completed = true;
		// Waits in scaled time, so it has to finish before timeScale is set to zero.
		yield return new WaitForSeconds(2f);
		Time.timeScale=0;
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		Time.timeScale=0;
		

		
	}


}
