using UnityEngine;

/// <summary>
/// Shows rus or eng by MainMenu.rus only when checkRus is raised; Start raises it so the choice
/// applies on load.
/// </summary>
public class rusifikator : MonoBehaviour {

	public GameObject eng;
	public GameObject rus;
	
	void Start () 
	{
		MainMenu.checkRus=true;
	}

	void Update()
	{
		if (MainMenu.checkRus)
		{
			MainMenu.checkRus=false;
			if (MainMenu.rus==1) {rus.SetActive(true); eng.SetActive(false);}
			if (MainMenu.rus==0) {rus.SetActive(false); eng.SetActive(true);}
		}
	}
}
