/*
 * Sets a bar's width from the score in the named levels, from the bonus counter in scene 15 and
 * from the car's health in scene 20. In any other scene it collapses the bar and removes this
 * script.
 */
using UnityEngine;

public class ScoreBar : MonoBehaviour {

	public Transform sprite;
	public Transform fon;

	public static int bonuslev15 = 60;
	
	void Start () 
	{		
		if (Application.loadedLevelName != "Level" & 
		    Application.loadedLevelName != "Level desert" &
		    Application.loadedLevelName != "Level winter" &
		    Application.loadedLevelName != "Level junk yard" &
		    Application.loadedLevelName != "Level military base" &
		    Application.loadedLevel != 15 &
		    Application.loadedLevel != 20)
		{
			sprite.localScale = new Vector2(0,1);
			fon.localScale    = new Vector2(0,1);
			Destroy(this);
		}
		
		// Destroy is deferred to the end of the frame, so this reset runs in every scene, clearing
		// the static counter carried over from the last level.
		bonuslev15 = 60;
	}
	
	void Update ()
	{
		sprite.localScale = new Vector2(MainMenu.score/2, 1);
		if (Application.loadedLevel == 15)
		{
			// Example: bonuslev15 at 45 gives width 15; at the starting 60 the bar is empty.
			sprite.localScale = new Vector2(60-ScoreBar.bonuslev15, 1);
		}
		if (Application.loadedLevel == 20)
		{
			// Full health gives width 60.
			sprite.localScale = new Vector2(Car.currentHP*60/Car.HP, 1);
		}
	}
}
