/*
 * At start, spawns the alarm 2.6 units left of this object, only for car 3 with ArmRadar 2.
 */
using UnityEngine;

public class bonus_alarm : MonoBehaviour 
{
	public GameObject alarm;

	void Start ()
	{
		if (CarSelect.carnumber == 3 & MainMenu.ArmRadar == 2)
		{
			Instantiate(alarm, new Vector2(this.gameObject.transform.position.x -2.6f,this.gameObject.transform.position.y), Quaternion.Euler(0,0,0));
		}
	}

	void Update ()
	{

	}
}
