/*
 * Measures what one level earned. On start it snapshots the selected car's experience counter and
 * the money total from MainMenu. Every frame it publishes the gains since then as the static
 * levelExp and levelMoney. Start must run before the level awards anything, or those awards end up
 * in the baseline.
 */
using UnityEngine;

public class Results : MonoBehaviour 
{
	
	void Start () {
		// Only car numbers 1 to 8 and 13 map to a counter; any other number leaves startExp
		// unchanged.
		if(CarSelect.carnumber==1)
		{startExp = MainMenu.ivexp;}
		if(CarSelect.carnumber==2)
		{startExp = MainMenu.hotexp;}
		if(CarSelect.carnumber==3)
		{startExp = MainMenu.armexp;}
		if(CarSelect.carnumber==4)
		{startExp = MainMenu.bugexp;}
		if(CarSelect.carnumber==5)
		{startExp = MainMenu.krazexp;}
		if(CarSelect.carnumber==6)
		{startExp = MainMenu.strmexp;}
		if(CarSelect.carnumber==7)
		{startExp = MainMenu.hornexp;}
		if(CarSelect.carnumber==8)
		{startExp = MainMenu.rodexp;}
		if(CarSelect.carnumber==13)
		{startExp = MainMenu.colexp;}
		
		startMoney = MainMenu.money;
	}

		
	void Update () {
		{
			if(CarSelect.carnumber==1)
			{levelExp = MainMenu.ivexp - startExp;}

			if(CarSelect.carnumber==2)
			{levelExp = MainMenu.hotexp - startExp;}	

			if(CarSelect.carnumber==3)
			{levelExp = MainMenu.armexp - startExp;}

			if(CarSelect.carnumber==4)
			{levelExp = MainMenu.bugexp - startExp;}

			if(CarSelect.carnumber==5)
			{levelExp = MainMenu.krazexp - startExp;}

			if(CarSelect.carnumber==6)
			{levelExp = MainMenu.strmexp - startExp;}

			if(CarSelect.carnumber==7)
			{levelExp = MainMenu.hornexp - startExp;}

			if(CarSelect.carnumber==8)
			{levelExp = MainMenu.rodexp - startExp;}

			if(CarSelect.carnumber==13)
			{levelExp = MainMenu.colexp - startExp;}

			// Example: money 500 at start and 620 now gives levelMoney 120.
			levelMoney = MainMenu.money - startMoney;
		}	
	}
	
	
	public int startExp;
	public int startMoney;
	
	/// <summary>
	/// Static, so other scripts read it without a reference, and it keeps its last value after this
	/// object is gone.
	/// </summary>
	public static int levelExp;
	public static int levelMoney;
}
