/*
 * Destructible barrel whose Hp, set in the inspector, drops by an amount chosen from the name of
 * whatever enters its trigger. At zero or below it plays a sound, spawns an explosion and removes
 * itself. Non-static barrels get a random spin and an upward push when spawned.
 */
using UnityEngine;

public class Barrel : MonoBehaviour
{
	public Rigidbody2D trash;
	public float Hp;
	public AudioClip boom;
	public GameObject exp;
	public GameObject bullet;
	public bool statick;
	private GameObject Cam;

	void Start ()
	{
		Cam = GameObject.Find("Main Camera");
		if (!statick)
		{
			trash.AddTorque(Random.Range(-3,3));
			trash.AddRelativeForce(new Vector2(0,100));
		}
	}

	void Update ()
	{

	}


	void OnTriggerEnter2D(Collider2D col)
	{
		// Branch order matters: a name holding both "Bullet" and "Rocket" counts only as a bullet.
		if (col.gameObject.name.Contains("Bullet"))
		{
			// Removal is deferred, so the name is still checked on the next line.
			Destroy(col.gameObject);
			// Gold or Heavy bullets deal 4 and others deal 1, so a barrel with Hp 8 falls to two
			// heavy bullets or eight plain ones.
			if (col.gameObject.name.Contains("Gold") | col.gameObject.name.Contains("Heavy"))
				Hp -= 4;
			else
				Hp -= 1;
			if (Hp <= 0)
			{
				AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
				Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
				Destroy(this.gameObject);
			}
		}
		else if (col.gameObject.name.Contains("Rocket"))
		{
			Hp -= 5;
			Destroy(col.gameObject);
			if (Hp <= 0)
			{
				AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
				Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
				Destroy(this.gameObject);
			}
		}
		else if (col.gameObject.name.Contains("AntiBarrel"))
		{
			Hp -= 5;
			Destroy(col.gameObject);
			if (Hp <= 0)
			{
				AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
				Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
				Destroy(this.gameObject);
			}
		}
		else if (col.gameObject.name.Contains("Shell"))
		{
			// Unlike the other branches, this one leaves the shell object in place.
			Hp -= 4;
			if (Hp <= 0)
			{
				AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
				Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
				Destroy(this.gameObject);
			}
		}
		else if (col.gameObject.name.Contains("Fire"))
		{
			Hp -= 0.7f;
			// Dragon fire deals 3.7 in total.
			if (col.gameObject.name.Contains("Dragon"))
			{
				Hp -= 3f;
			}
			Destroy(col.gameObject);
			if (Hp <= 0)
			{
				AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
				Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
				Destroy(this.gameObject);
			}
		}
	}
}
