/*
 * Each frame, while MainMenu.LockedCar is true, shows Lock and sets CarAlert's red channel from
 * MainMenu.LockAlert; otherwise it hides both.
 */
using UnityEngine;

public class lockedCar : MonoBehaviour {

	public GameObject Lock;
	public SpriteRenderer CarAlert;
	
	// Update is called once per frame
	void Update () {
		CarAlert.color=new Color(0,0,0,0);
		if (MainMenu.LockedCar==true) {
			Lock.SetActive(true);
			CarAlert.color=new Color(MainMenu.LockAlert,0.2f,0.2f);
				}
			else {Lock.SetActive(false);}
		}
}
