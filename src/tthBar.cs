/*
 * Stretches a bar to show one chosen MainMenu.curStat value over a fixed divisor: 60 for stat 1,
 * 30 for stats 2 and 3, and 50 for stats 4 and 5.
 */
using UnityEngine;

public class tthBar : MonoBehaviour
{
	public bool curStat1;
	public bool curStat2;
	public bool curStat3;
	public bool curStat4;
	public bool curStat5;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(curStat1){
			// At the divisor the width is 74.30387; a curStat1 of 30 gives half that, about 37.15.
			transform.localScale = new Vector2(74.30387f*MainMenu.curStat1/60, 8.900007f);
		}
		if(curStat2){
			transform.localScale = new Vector2(74.30387f*MainMenu.curStat2/30, 8.900007f);
		}
		if(curStat3){
			transform.localScale = new Vector2(74.30387f*MainMenu.curStat3/30, 8.900007f);
		}
		if(curStat4){
			transform.localScale = new Vector2(74.30387f*MainMenu.curStat4/50, 8.900007f);
		}
		if(curStat5){
			transform.localScale = new Vector2(74.30387f*MainMenu.curStat5/50, 8.900007f);
		}
	}
}
