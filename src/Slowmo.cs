using UnityEngine;

/// <summary>
/// Drives Time.timeScale. LevelStatus 4 slows time; 5 and 6 slow it to 0.04, then reload the
/// current scene or load scene 0. During play, a positive Slow holds 0.7 speed for that many
/// physics steps.
/// </summary>
public class Slowmo : MonoBehaviour {

	public static float Slow=0; 

	void Start () {}

	void Update () 
	{
		if(Car.LevelStatus==4){Time.timeScale -= 1.5f*Time.deltaTime;}
		if(Car.LevelStatus==5) {Time.timeScale -= 1.2f*Time.deltaTime; if (Time.timeScale <= 0.04f) {Application.LoadLevel(Application.loadedLevel);}}
		if(Car.LevelStatus==6) {Time.timeScale -= 1.2f*Time.deltaTime; if (Time.timeScale <= 0.04f) {Application.LoadLevel(0);}}
	}

	void FixedUpdate()
	{
		if (Car.LevelStatus==1)
		{
			if (Slow>0) {Slow--;	Time.timeScale=0.7f;}
			else if (Time.timeScale==0.7f) {Time.timeScale=1;}
		}    
	}
}
