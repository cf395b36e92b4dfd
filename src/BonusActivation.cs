/*
 * Each frame dims a booster sprite to 40% black when its MainMenu.bonus count is zero or below. It
 * restores full color and shows the icon when the matching bon flag is set. The flag checks run
 * later, so a set flag wins over an empty count.
 */
using UnityEngine;

public class BonusActivation : MonoBehaviour 
{
	public SpriteRenderer booster1;
	public SpriteRenderer booster2;
	public SpriteRenderer booster3;
	public GameObject locked3;
	public GameObject boostericon1;
	public GameObject boostericon2;
	public GameObject boostericon3;

	void Start ()
	{
	}

	void Update ()
	{

		if (MainMenu.bonus1 <= 0 )
		{
			booster1.color = new Color(0,0,0,0.4f);
		}
		if (MainMenu.bonus2 <= 0 )
		{
			booster2.color = new Color(0,0,0,0.4f);
		}
		if (MainMenu.bonus3 <= 0 )
		{
			booster3.color = new Color(0,0,0,0.4f);
		}
		
		if (MainMenu.bon1 == true )
		{
			booster1.color = new Color(1,1,1,1f);
			boostericon1.SetActive(true);
		}
		if (MainMenu.bon2 == true ) 
		{
			booster2.color = new Color(1,1,1,1f);
			boostericon2.SetActive(true);
		}
		if (MainMenu.bon3 == true ) 
		{
			booster3.color = new Color(1,1,1,1f);
			boostericon3.SetActive(true);
		}
		
		// locked3 is hidden only in these five level scenes.
		if(Application.loadedLevelName == "Level" | 
		   Application.loadedLevelName == "Level desert" | 
		   Application.loadedLevelName == "Level winter" |
		   Application.loadedLevelName == "Level junk yard" |
		   Application.loadedLevelName == "Level military base")
		{
			locked3.SetActive(false);
		}


	}
}
