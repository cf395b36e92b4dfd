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
			// Turns the bullet 22.5 degrees clockwise from the heading it was spawned with.
			transform.rotation = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z-22.5f);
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
