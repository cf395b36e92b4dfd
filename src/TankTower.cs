/*
 * Drives an enemy tank that aims at the object named Car and fires two weapons. The close-range
 * gun fires whenever the player is within 2.5 plus Car.BossHard and its 0.13-second cooldown is
 * over. The main gun steps through a string state machine in Status: a 15-second start delay, then
 * the KD cooldown, then a laser warning, then a shot that returns to KD. A higher Car.BossHard
 * shortens the cooldown and the warning.
 */
using UnityEngine;

public class TankTower : MonoBehaviour
{
	
	public Transform Tower;
	private Transform Player;
	
	public GameObject bullet;
	public GameObject bullet2;
	public GameObject laser;
	
	public AudioSource shoot;
	public AudioSource shoot2;
	
	public Transform Spawner;
	public Transform Spawner2;
	
	public ParticleSystem flash;
	public ParticleSystem sparks;
	public ParticleSystem sparks2;
	public TrailRenderer Smoke;
	float smoke;


	public string Status;
	float KD;
	float KD2;
	float delay;

	// Use this for initialization
	void Start ()
	{
		Player = GameObject.Find("Car").transform;
		Status="startdelay";
		delay = 15;
		shoot.volume = MainMenu.sound;
		shoot2.volume = MainMenu.sound;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if(Vector2.Distance(transform.position, Player.position)<2.5f+Car.BossHard&&KD2<=0){
			Shoot2();

		}
		
		Vector3 rotation = (Player.position - transform.position);
		// Aim is frozen while delay is positive, so the turret holds still during the laser
		// warning and for 0.5 s after each shot.
		if(delay<=0&&rotation!=Vector3.zero){
			float rotz = Mathf.Atan2(-rotation.x, rotation.y) * Mathf.Rad2Deg;
			transform.rotation =  Quaternion.AngleAxis(rotz, Vector3.forward);
		}
		
		// Using Time.deltaTime as the blend factor makes the visible Tower lag behind the aim
		// rotation.
		Tower.rotation = Quaternion.Lerp(Tower.rotation, transform.rotation, Time.deltaTime);
		
		KD-=Time.deltaTime;
		KD2-=Time.deltaTime;
		delay-=Time.deltaTime;
		
		// After a shot the smoke width starts at 0.1 and reaches zero in about 3.3 s.
		smoke-=Time.deltaTime*0.03f;
		if(smoke<0)smoke=0;
		Smoke.widthMultiplier = smoke;
		
		if(Status=="startdelay"&&delay<=0){
			Status="KD";
		}
		if(Status=="KD"&&KD<=0){
			Status="delay";
			// With BossHard 1 the warning lasts 0.6 s and the cooldown 1 s; with BossHard 0 they
			// last 1 s and 5 s.
			delay = 1-0.4f*Car.BossHard;
			laser.SetActive(true);
		}
		if(Status=="delay"&&delay<=0){
			Status="shoot";
			Shoot();
		}
	}
	
	void Shoot(){
		Instantiate(bullet, new Vector3(Spawner.position.x, Spawner.position.y), Tower.transform.rotation);
		laser.SetActive(false);
		Status="KD";
		delay = 0.5f;
		KD = 5-4*Car.BossHard;
		smoke =  0.1f;
		flash.Play();
		sparks.Play();
		shoot.Play();
	}
	
	void Shoot2(){
		Instantiate(bullet2, new Vector3(Spawner2.position.x, Spawner2.position.y), Tower.transform.rotation);
		KD2 = 0.13f;
		sparks2.Play();
		shoot2.Play();
	}
}
