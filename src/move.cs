/*
 * Moves the object by (x, y) units per second scaled by Car.LEVELSPEED, keeping z.
 */
using UnityEngine;

public class move : MonoBehaviour {

    public float x, y;

	void Update () {
        transform.localPosition = new Vector3(transform.localPosition.x + x * Time.deltaTime * Car.LEVELSPEED,
            transform.localPosition.y + y * Time.deltaTime * Car.LEVELSPEED, transform.localPosition.z);
	}
}
