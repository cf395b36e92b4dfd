using UnityEngine;

public class povorot : MonoBehaviour {
	public float z;
	void Awake ()
	{
		
		// Runs in Awake, so the rotation is in place before any Start. z is in degrees, added to
		// the angle the object was placed at.
		transform.rotation =  Quaternion.Euler (0, 0, transform.eulerAngles.z + z);
		
	}
}
