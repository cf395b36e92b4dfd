/*
 * Sets the object's width to three units per character of bonus4 or bonus5 as text, with height 5,
 * so a value of 12 gives a width of 6.
 */
using UnityEngine;

public class plasticfon : MonoBehaviour {
	
	public bool exp;
	
	public bool bon4;
	public bool bon5;
	
	public string str;
	
	public bool mon = true;

	// Update is called once per frame
	void Update () {
		if(bon4)
			str=MainMenu.bonus4.ToString();
		if(bon5)
			str=MainMenu.bonus5.ToString();
		transform.localScale = new Vector3(str.Length*3, 5);
	}
}
