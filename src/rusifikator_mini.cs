using UnityEngine;

/// <summary>
/// Matches e and r to MainMenu.rus every frame, so a language change shows at once.
/// </summary>
public class rusifikator_mini : MonoBehaviour {

	public GameObject e;
	public GameObject r;

	void Update () 
	{
			if (MainMenu.rus==0) {e.SetActive(true); r.SetActive(false);}
			if (MainMenu.rus==1) {e.SetActive(false); r.SetActive(true);}
	}
}
