/*
 * A launched spike that hits a non-Tank enemy whose shok is at most 1. On a hit it plays a sound,
 * removes itself, takes one HP, adds 6 to shok, and spins and pushes the enemy.
 */
using UnityEngine;

public class Spike : MonoBehaviour {

	public Rigidbody2D body;
	public AudioClip dzink;
	
	public float launchingMin;
	public float launchingMax;
	
	private GameObject Cam;
	public EnemyDamage en_script;
	
	
	void Start () 
	{
		Cam = GameObject.Find("Main Camera");
		
		body.AddForce(new Vector2(50*Car.LEVELSPEED,0));
		// Relative force, so the spike's own rotation sets the launch direction.
		body.AddRelativeForce(new Vector2(0,Random.Range(launchingMin,launchingMax))); 
	}

	void Update () 
	{
	}

	void OnTriggerEnter2D(Collider2D col) 
	{
		// Each hit lifts shok above 6, so later spikes pass through until something lowers it back
		// to 1.
		if(col.gameObject.CompareTag("Enemy") & !col.gameObject.name.Contains("Tank") && col.gameObject.GetComponent<EnemyDamage>().shok<=1.0f)
		{	
			AudioSource.PlayClipAtPoint(dzink,Cam.transform.position, MainMenu.sound*0.3f);	
			
			// Destroy is deferred to the frame's end, so the lines below still run.
			Destroy(gameObject);
			col.gameObject.GetComponent<EnemyDamage>().HP--;
			col.gameObject.GetComponent<EnemyDamage>().shok += 6.0f;
			
			float weight = col.gameObject.GetComponent<Rigidbody2D>().mass;
			
			// Integer Random.Range excludes its max, so this is 1 or 2: a coin flip for spin
			// direction, with torque scaled by mass.
			if (Random.Range(1,3)==1) {col.gameObject.GetComponent<EnemyDamage>().En.AddTorque(-20*weight);}
			else {col.gameObject.GetComponent<EnemyDamage>().En.AddTorque(20*weight);}
			
			col.gameObject.GetComponent<EnemyDamage>().En.AddRelativeForce(Vector2.down*50);
			col.gameObject.GetComponent<EnemyDamage>().HPcolor();
		}
	}
}
