/*
 * Aims a car-mounted turret at the nearest target and fires on a cooldown, spending the shared
 * ability counters in Sposobnosti. Every frame it rescans tagged objects. It picks barrels instead
 * of enemies for carnumber 13, or for carnumber 4 with BugMaxLenta 2. It fires only while
 * otsechkatime is zero or below.
 */
using UnityEngine;

public class Turrel : MonoBehaviour
{
	public static bool HasTarget;
	
	public Transform target;
	
	public Transform Car;
	
	public GameObject bullet;
	public GameObject bulletGold;
	
	public AudioClip shoot1;
	public AudioClip shoot2;

	public GameObject Cam;

	float accuracy = 3;

	private float kd;
	float maxdist = 10;

	private float mindist;
	
	void Start()
	{
		Cam = GameObject.Find("Main Camera");
	}

	void Update ()
	{
		kd-=Time.deltaTime;

		mindist=100;
		target=null;
		// HasTarget is static and reset here, so with several turrets it shows the result of
		// whichever one updated last.
		HasTarget = false;
		GameObject[] arrayOfMonsters;
		if(CarSelect.carnumber==4 && MainMenu.BugMaxLenta==2 ||CarSelect.carnumber==13){
			arrayOfMonsters= GameObject.FindGameObjectsWithTag("Barrel");
		}else{
			arrayOfMonsters= GameObject.FindGameObjectsWithTag("Enemy");
		}
		foreach (GameObject currentMonster in arrayOfMonsters) {
			float dist = Vector3.Distance(transform.position, currentMonster.transform.position);
			// mindist starts at 100, so the real range is maxdist of 10. The rotation is redone
			// for each nearer candidate and ends facing the closest one.
			if(dist<mindist&&dist<maxdist)
			{
				mindist=dist;
				target = currentMonster.transform;
				HasTarget=true;
				//Rotetion
				Vector3 rotation = (target.position - transform.position);
				if(rotation != Vector3.zero)
				{
					float rotz = Mathf.Atan2(-rotation.x, rotation.y) * Mathf.Rad2Deg;
					
					
					// Adds 90 degrees to the aim angle, plus a random spread of up to 3 degrees
					// either way.
					transform.rotation =  Quaternion.AngleAxis(rotz+90+Random.Range(-accuracy,accuracy), Vector3.forward);
				}
			}

		}
		if(HasTarget&&kd<=0 && Sposobnosti.otsechkatime<=0){
			if(CarSelect.carnumber==4 && MainMenu.BugMaxLenta==2||CarSelect.carnumber==13){
				Instantiate(bulletGold, new Vector2(transform.position.x,transform.position.y), transform.rotation);
			}else if(CarSelect.carnumber==4 && MainMenu.BugMiniLenta==2){
				Instantiate(bullet, new Vector2(transform.position.x,transform.position.y+0.12f), transform.rotation);
				Instantiate(bullet, new Vector2(transform.position.x,transform.position.y-0.12f), transform.rotation);
			}else{
				Instantiate(bullet, new Vector2(transform.position.x,transform.position.y), transform.rotation);
			}
			// Cooldowns are 0.05 s for the twin shot, 0.5 s for the gold shot and 0.07 s
			// otherwise. MiniLenta is checked first, so a car 4 with both upgrades fires gold
			// shots at the 0.05 s rate.
			if(CarSelect.carnumber==4 && MainMenu.BugMiniLenta==2){
				kd=0.05f;
			}else if(CarSelect.carnumber==4 && MainMenu.BugMaxLenta==2||CarSelect.carnumber==13){
				kd=0.5f;
			}else{
				kd=0.07f;
			}
			
			if(CarSelect.carnumber==4 && MainMenu.BugMaxLenta==2||CarSelect.carnumber==13){
				AudioSource.PlayClipAtPoint(shoot2, Cam.transform.position, MainMenu.sound);
			}else{
				AudioSource.PlayClipAtPoint(shoot1, Cam.transform.position, MainMenu.sound);
			}
			
			// Together with the decrement below, each twin shot takes 2 from timeactive1.
			if(CarSelect.carnumber==4 && MainMenu.BugMiniLenta==2){
				Sposobnosti.timeactive1--;
			}
			
			Sposobnosti.timeactive1-=1;
			Sposobnosti.otsechka-=1;
			// For car 4 with neither upgrade, every 15 shots resets the counter and sets
			// otsechkatime to 15, which blocks firing until it is zero or below again.
			if(Sposobnosti.otsechka<=0 && CarSelect.carnumber==4 && MainMenu.BugMiniLenta!=2 && MainMenu.BugMaxLenta!=2){
				Sposobnosti.otsechka=15;
				Sposobnosti.otsechkatime=15;
			}
		}
	}
}
