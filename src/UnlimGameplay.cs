/*
 * Escalates an endless mode by switching which of six GameObjects is active as time passes: mode2
 * at 20 s, mode3 at 60, mode4 at 100, mode5 at 200 and modeTank at 300. The timer stops while
 * Car.LevelStatus is 8.
 */
using UnityEngine;

public class UnlimGameplay : MonoBehaviour
{

	public float Timer;

	public int Modnum = 1;

	public GameObject mode1;
	public GameObject mode2;
	public GameObject mode3;
	public GameObject mode4;
	public GameObject mode5;
	public GameObject modeTank;

	// Use this for initialization
	void Start ()
	{
		Timer = 0;
		Modnum = 1;


	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Car.LevelStatus!=8){
			Timer+=Time.deltaTime;
		}
		
		// The checks run in order within one frame, so a timer already past several thresholds
		// moves through several stages at once.
		if(Timer>=20 && Modnum==1){
			mode1.SetActive(false);
			mode2.SetActive(true);
			Modnum=2;
		}
		if(Timer>=60 && Modnum==2){
			mode2.SetActive(false);
			mode3.SetActive(true);
			Modnum=3;
		}
		if(Timer>=100 && Modnum==3){
			mode3.SetActive(false);
			mode4.SetActive(true);
			Modnum=4;
		}
		if(Timer>=200 && Modnum==4){
			mode4.SetActive(false);
			mode5.SetActive(true);
			Modnum=5;
		}
		if(Timer>=300 && Modnum==5){
			mode5.SetActive(false);
			modeTank.SetActive(true);
			Modnum=6;
		}
	}
}
