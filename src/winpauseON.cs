using UnityEngine;

public class winpauseON : MonoBehaviour {

	public GameObject menu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Shows the menu once winpause has counted down to zero or below. It never hides it again.
		if(Car.winpause<=0){
			menu.SetActive(true);
		}
	}
}
