/*
 * Rotates this object by seven degrees per unit of Car.Turn, offset by -90 degrees.
 */
using UnityEngine;

public class wheel : MonoBehaviour {

	void Update (){
		transform.rotation = Quaternion.Euler(0,0,7*Car.Turn-90);
	}
	}
