/*
 * Runs a three-model selection screen. Each frame it reads exnumber, shows the matching model,
 * stores the choice in the static bus, and locks models 2 and 3 behind saved cash thresholds.
 * Clicks on the objects assigned to left and right step exnumber within 1 to 3. A click on an
 * object named select loads the next scene only while sel is true. The cash in PlayerPrefs is only
 * compared here, never changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class excavatorselectionscript : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	/// <summary>
	/// Static so other scripts, such as lifedestroy, can read the chosen model after this scene
	/// unloads; Start resets it to 1.
	/// </summary>
	public static int bus=1;

	int exnumber;
	public GameObject textLocked,prizeObj,red,yellow,black,left,right;
	public GameObject three;
	public GameObject four;
	public static bool sel;
	public TextMesh prices;
	public TextMesh totalSCore;

	bool isChanged;




	// Use this for initialization
	void Start () {
		bus=1;
		sel=false;
		exnumber=1;
		totalSCore.text=""+PlayerPrefs.GetInt("myCash").ToString()+"";
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel( (Application.loadedLevel -1));
		}

		if(exnumber == 1)
		{
			textLocked.SetActive(false);
			sel=true;
			prizeObj.SetActive(false);
		
		}
		else if(exnumber == 2)
		{
			// For example, with 1800 saved, model 2 unlocks while model 3 stays locked and shows
			// 2000$.
			if(PlayerPrefs.GetInt("myCash") >= 1500)
			{
				textLocked.SetActive(false);
				sel=true;
				prizeObj.SetActive(false);
			}
			else
			{
				textLocked.SetActive(true);
				prices.text="1500$";
				prizeObj.SetActive(true);
				sel=false;
			}
		}

		else if(exnumber == 3)
		{
			if(PlayerPrefs.GetInt("myCash") >= 2000)
			{
				textLocked.SetActive(false);
				sel=true;
				prizeObj.SetActive(false);
			}
			else
			{
				textLocked.SetActive(true);
				prices.text="2000$";
				prizeObj.SetActive(true);
				sel=false;
			}
		}
		

		PlayerPrefs.SetInt("choice",1);
		Debug.Log("update");
		if(exnumber ==1)
		{
			yellow.SetActive(true);
			three.SetActive(false); 
			four.SetActive(false);
			red.SetActive(false);
			black.SetActive(false);
			bus = 1;
			Debug.Log("left click"+bus+"xx");
			// Only model 1 clears the price text; for models 2 and 3 it keeps whatever price was
			// last written above.
			prices.text=" ";
			
		}
		else if(exnumber ==2)
		{
			yellow.SetActive(false);  
			bus = 2;
			three.SetActive(false); 
			four.SetActive(false);
			red.SetActive(true);
			black.SetActive(false);
			Debug.Log("left click"+bus+"yy");
		}
		else if(exnumber ==3)
		{
			yellow.SetActive(false); 
			bus = 3;
			three.SetActive(false); 
			four.SetActive(false);
			red.SetActive(false);
			black.SetActive(true);
			Debug.Log("left click"+bus+"yy");
		}
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) 
		{
			if(Input.GetMouseButtonDown(0))
			{
				Debug.Log (hit.collider.name);
				if(hit.collider.gameObject == left)
				{
					Debug.Log("left click"+bus+"");
					if(exnumber < 3)
					{
						exnumber = exnumber+1;	
					}
				}
				if(hit.collider.gameObject == right)
				{
					if(exnumber > 1)
					{
					Debug.Log("rite click"+bus+"");
					 	exnumber = exnumber -1;
					}
				}
				if (hit.collider.name == "select")
				{
					if(sel)
					{
					   	Application.LoadLevel (Application.loadedLevel+1);
					}
				 }
			}
		}

	}

}
