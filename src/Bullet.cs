using UnityEngine;

public class Bullet : MonoBehaviour 
{
	public bool en;
	public bool angle90;
	public float lifetime;
	public float speed;

	
	void Start () 
	{
		if (angle90)
		{
			// EulerAngles takes radians and is fed quaternion components, not angles.
			transform.rotation = Quaternion.EulerAngles(transform.rotation.x,transform.rotation.y,transform.rotation.z-22.5f);
		}
		Destroy(this.gameObject,lifetime);
	}
	
	void Update () 
	{
		// Player bullets move along local right, enemy bullets along local down, both scaled by
		// Car.LEVELSPEED.
		if (en == false)
			{transform.Translate(Vector3.right * Time.deltaTime * speed * Car.LEVELSPEED);}
		if (en == true)
			{transform.Translate(Vector3.down * Time.deltaTime * speed * Car.LEVELSPEED);}
	}
}
