/*
 * Turns on preset groups of enemy objects in scenes 4 to 12 when the shared counter GameUI.count
 * reaches certain values. Start resets that counter, and Update checks the loaded scene index and
 * the counter on every frame. Each scene has its own thresholds and enemy groups. Enemies are only
 * switched on here, never off, and a group appears only if the counter holds that exact value on
 * some frame.
 */
using UnityEngine;

public class Enemyon : MonoBehaviour {
	
	/// <summary>
	/// Each scene uses a different subset of these fields: scene 4 uses only enemy1 and enemy2,
	/// while scene 12 uses all fifteen. Any field a branch reaches must be assigned.
	/// </summary>
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public GameObject enemy9;
	public GameObject enemy10;
	public GameObject e11;
	public GameObject e12;
	public GameObject e13;
	public GameObject e14;
	public GameObject e15;
	


	void Start () 
	{
		// GameUI.count is static, so it keeps its value across scene loads. Resetting it here
		// makes each scene's thresholds count from zero.
		GameUI.count = 0;
	}
	

	void Update () 
	{
		// Only the branch whose scene index matches runs. SetActive(true) repeats every frame the
		// count matches, which changes nothing for an object that is already active.
		if(Application.loadedLevel==4)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);	
			}
		}

		if(Application.loadedLevel==5)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);
				enemy3.SetActive(true);	
			}
			
		}

		if(Application.loadedLevel==6)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);	
			}
			// In scene 6, a count of 5 brings enemy1 and enemy2, and a count of 7 adds enemy3 and
			// enemy4. The first pair stays active.
			if(GameUI.count==7)
			{
				enemy4.SetActive(true);
				enemy3.SetActive(true);	
			}
		}

		if(Application.loadedLevel==7)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);	
				enemy3.SetActive(true);	
			}
			if(GameUI.count==8)
			{
				enemy4.SetActive(true);
				enemy5.SetActive(true);	
			}
		}

		if(Application.loadedLevel==8)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);	
			}
			if(GameUI.count==7)
			{
				enemy3.SetActive(true);
				enemy4.SetActive(true);	
				enemy5.SetActive(true);
			}
		}

		if(Application.loadedLevel==9)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);
				enemy3.SetActive(true);	
			}
			if(GameUI.count==7)
			{
				enemy4.SetActive(true);
				enemy5.SetActive(true);	
				enemy6.SetActive(true);
			}
			if(GameUI.count==11)
			{
				enemy7.SetActive(true);
			}
		}

		if(Application.loadedLevel==10)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);
				enemy3.SetActive(true);	
			}
			if(GameUI.count==8)
			{
				enemy4.SetActive(true);
				enemy5.SetActive(true);	
				enemy6.SetActive(true);
			}
			if(GameUI.count==11)
			{
				enemy7.SetActive(true);
				enemy8.SetActive(true);	
				enemy9.SetActive(true);
				enemy10.SetActive(true);
			}
		}

		if(Application.loadedLevel==11)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);
				enemy3.SetActive(true);	
				enemy4.SetActive(true);	
				enemy5.SetActive(true);
			}
			if(GameUI.count==10)
			{
				enemy6.SetActive(true);
				enemy7.SetActive(true);	
				enemy8.SetActive(true);

			}
			if(GameUI.count==13)
			{
				enemy9.SetActive(true);
				enemy10.SetActive(true);	
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
			}
		}


		if(Application.loadedLevel==12)
		{
			if(GameUI.count==5)
			{
				enemy1.SetActive(true);
				enemy2.SetActive(true);
				enemy3.SetActive(true);	
				enemy4.SetActive(true);	
				enemy5.SetActive(true);
			}
			
			if(GameUI.count==10)
			{
				enemy6.SetActive(true);
				enemy7.SetActive(true);	

			}
			if(GameUI.count==12)
			{
				enemy8.SetActive(true);
				enemy9.SetActive(true);	
				enemy10.SetActive(true);
			}

			// Scene 12 has four waves, at counts 5, 10, 12 and 15.
			if(GameUI.count==15)
			{
				
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
		}




















	}


}
