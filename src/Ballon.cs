/*
 * Launched projectile on a short fuse that explodes when the timer runs out or when it touches an
 * Enemy-tagged body, then pushes and damages enemies within 7 units and the object named "Car"
 * within 3.2 units, scaled linearly by closeness.
 */
using UnityEngine;

public class Ballon : MonoBehaviour 
{
	public Rigidbody2D body;
	public AudioClip boom;
	public GameObject exp;
	private GameObject Cam;
	public float timer = 2.5f;
	public EnemyDamage en_script;
	private float maxdist = 7;

	void Start ()
	{
		Cam = GameObject.Find("Main Camera");
		// Names containing "JY" get a push scaled by Car.LEVELSPEED and a 1-second fuse, replacing
		// the inspector timer.
		if (this.name.Contains("JY"))
		{
			body.AddRelativeForce(new Vector2(0,50*Car.LEVELSPEED));
			timer = 1;
		}
		else
		{
			body.AddRelativeForce(new Vector2(0,130));
		}
		body.AddTorque(Random.Range(-8,8));
	}

	void Update()
	{
		timer -= Time.deltaTime;
		if (timer <= 0)
		{
			EXPLOSION();
		}
	}
	
	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.CompareTag("Enemy"))
		{
			EXPLOSION();
		}
	}

	void EXPLOSION()
	{
		AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
		Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
		// Destroy is deferred to the end of the frame, so the blast code below can still read this
		// transform.
		Destroy(this.gameObject);
		
		GameObject[] enems = GameObject.FindGameObjectsWithTag("Enemy");
		foreach(GameObject enemy in enems)
		{
			float dist = Vector2.Distance(transform.position,enemy.transform.position);
			if (dist < maxdist)
			{
				Rigidbody2D body = enemy.GetComponent<Rigidbody2D>();
				// Example: an enemy 3.5 units away gets factor (7-3.5)/7 = 0.5, so a push of 85
				// away from the blast and 14 HP lost.
				body.AddForce((maxdist-dist)/maxdist*170 * ((enemy.transform.position - transform.position)/dist));
				enemy.GetComponent<EnemyDamage>().HP -= 28*(maxdist-dist)/maxdist;
				enemy.GetComponent<EnemyDamage>().HPcolor();
			}
		}

		Transform target = GameObject.Find("Car").transform;
		float dist2 = Vector2.Distance(transform.position,target.position);
		float maxdist2 = 3.2f;
		if (dist2 < maxdist2)
		{
			// At 1.6 units the factor is 0.5, so 10 HP is lost, or 7.5 for car 3 with ArmArmor 2.
			if (CarSelect.carnumber == 3 & MainMenu.ArmArmor == 2)
			{
				Car.currentHP -= (maxdist2-dist2)/maxdist2*15;
			}
			else
			{
				Car.currentHP -= (maxdist2-dist2)/maxdist2*20;
			}
		}
	}
}
