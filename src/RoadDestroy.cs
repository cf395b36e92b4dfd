/*
 * Scrolls a road piece left and destroys it after 16 units of travel.
 */
using UnityEngine;

public class RoadDestroy : MonoBehaviour {
	
	void Start ()
	{
		Destroy(gameObject,4/Car.LEVELSPEED);
	}

	void Update ()
	{
		transform.position = new Vector3(transform.position.x - 4*Time.deltaTime*Car.LEVELSPEED,0,0);
	}
}
