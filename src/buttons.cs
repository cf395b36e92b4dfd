/*
 * At start, a MainMenu.buttons value of 2 or 3 swaps in that button layout, and 3 also shifts
 * sposobnosti left. Each frame the toggle shows the play sprite while Car.LevelStatus is 2 and
 * pause while it is 1.
 */
using UnityEngine;

public class buttons : MonoBehaviour 
{
	public GameObject buttons1;
	public GameObject buttons2;
	public GameObject buttons3;
	public SpriteRenderer knopka;
	public Sprite pause;
	public Sprite play;
	public Transform sposobnosti;
	void Start () 
	{
			if (MainMenu.buttons == 2)
			{
				buttons1.SetActive(false);
				buttons2.SetActive(true);
			}
			if (MainMenu.buttons == 3)
			{
				buttons1.SetActive(false);
				buttons3.SetActive(true);
				sposobnosti.localPosition = new Vector2(-1.65f,0);
			}
	}
	
	void Update () 
	{
		if (Car.LevelStatus == 2)
		{
			knopka.sprite = play;
		}
		if (Car.LevelStatus == 1)
		{
			knopka.sprite = pause;
		}

	}
}
