/*
 * Scales a bar to the shared boss health and, on defeat, unlocks the next level with 100 money if
 * it is not yet unlocked, saves, and loads scene 0.
 */
using UnityEngine;

public class Boss : MonoBehaviour
{
	public Transform bar;
	public static float BossHP = 60;
	void Start () 
	{
		BossHP = 120;
	}

	void Update () 
	{
		bar.localScale = new Vector3(0.75f*BossHP,5,0);
	}

	void FixedUpdate () 
	{
		if (BossHP <= 0)
		{
			if (MainMenu.levelunlock <= Application.loadedLevel)
			{
				MainMenu.levelunlock = Application.loadedLevel + 1;
				MainMenu.money += 100;
				PlayerPrefs.SetInt("money",MainMenu.money);
				PlayerPrefs.SetInt("levlok",MainMenu.levelunlock);
			}
			Application.LoadLevel(0);
		}
	}
}
