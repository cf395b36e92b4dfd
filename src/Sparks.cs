using UnityEngine;

public class Sparks : MonoBehaviour {

	
	public static string Carside;
	public GameObject sparkR;
	public GameObject sparkL;
	void Start () {Carside = null;}
	void Update () 
	{
		// Both sparks are cleared each frame so only the side named in Carside shows.
		sparkR.SetActive(false);
		sparkL.SetActive(false);
		if (Carside == "R") {sparkR.SetActive(true);}
		if (Carside == "L") {sparkL.SetActive(true);}
	}


	void OnCollisionStay2D (Collision2D col) 
	{
		if (col.gameObject.name.Contains("Trash") |col.gameObject.name.Contains("Down") | col.gameObject.name.Contains("Road")) 
		{
			// The car drives toward +x, so its left side is +y.
			if (col.transform.position.y > transform.position.y) {Carside = "L";} else {Carside = "R";}
		}
	}

	// Cleared before each physics step, so the side stays set only while the scrape lasts.
	void FixedUpdate () {Carside = null;}
}
