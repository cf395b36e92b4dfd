/*
 * Spawns enemies and pickups just ahead of the camera on random countdowns and totals the money
 * carried by live enemies. FixedUpdate lowers three timers by one per physics step, but only while
 * Car.LevelStatus is 1. When the enemy or bonus timer reaches zero, it picks one of ten prefabs at
 * random and resets that timer. Enemies whose prefab name contains "Hard" are held back until the
 * static hardtimer has also run out. EnemyMoney is a static total rebuilt every step.
 */
using UnityEngine;

public class LevelGameplay : MonoBehaviour {

	public static int EnemyMoney=0;

	/// <summary>
	/// EnemyT and BonusT are the exclusive upper bounds, in physics steps, of the wait between
	/// spawns; the lower bound is 50.
	/// </summary>
	public int EnemyT;
	public int BonusT;
	public float enemytimer;
	/// <summary>
	/// Because it is static, every LevelGameplay shares this timer and none of them resets it. It
	/// counts physics steps like the other timers.
	/// </summary>
	public static float hardtimer;
	public float bonustimer;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	public GameObject Enemy8;
	public GameObject Enemy9;
	public GameObject Enemy10;
	public GameObject Bonus1;
	public GameObject Bonus2;
	public GameObject Bonus3;
	public GameObject Bonus4;
	public GameObject Bonus5;
	public GameObject Bonus6;
	public GameObject Bonus7;
	public GameObject Bonus8;
	public GameObject Bonus9;
	public GameObject Bonus10;
	public GameObject Cam;

	// Use this for initialization
	void Start () 
				{
		
				// Spawn positions are taken from the object named "Main Camera", which is looked
				// up once.
				Cam=GameObject.Find("Main Camera");
	}
	
	void FixedUpdate () 
				{

		if (Car.LevelStatus==1)
			{
			enemytimer-=1;
			hardtimer-=1;
			bonustimer-=1;
			}
		// Only the countdown depends on LevelStatus; this check does not.
		if (enemytimer<=0) {
				// The timer is reset before the pick. For example, EnemyT 150 gives a wait of 50
				// to 149 steps. Integer Random.Range excludes its maximum, so the pick is 1 to 10.
				enemytimer = Random.Range(50,EnemyT); 
				int EnemyRandom=Random.Range(1,11);
				switch (EnemyRandom)
							{
							// A "Hard" prefab picked while hardtimer is still positive spawns
							// nothing. Setting enemytimer to 0 makes the next step draw again
							// instead of waiting a full interval. A spawn lands 6 units right of
							// the camera at a random height within ±1.3, with the inverse of the
							// prefab's own rotation.
							case 1: if ((Enemy1.name.Contains("Hard")==false) | (hardtimer<=0)) {Instantiate(Enemy1,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy1.transform.rotation));} else { enemytimer=0;}
								break;
							case 2: if (((Enemy2.name.Contains("Hard")==false)) | (hardtimer<=0)) {Instantiate(Enemy2,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy2.transform.rotation));}else { enemytimer=0;}
								break;
							case 3: if ((Enemy3.name.Contains("Hard")==false) |( hardtimer<=0)) {Instantiate(Enemy3,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy3.transform.rotation));}else { enemytimer=0;}
							break;
							case 4: if ((Enemy4.name.Contains("Hard")==false) |( hardtimer<=0)) {Instantiate(Enemy4,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy4.transform.rotation));}else { enemytimer=0;}
								break;
							case 5: if ((Enemy5.name.Contains("Hard")==false) | (hardtimer<=0)) {Instantiate(Enemy5,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy5.transform.rotation));}else { enemytimer=0;}
								break;
							case 6: if ((Enemy6.name.Contains("Hard")==false) | (hardtimer<=0)) {Instantiate(Enemy6,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy6.transform.rotation));}else { enemytimer=0;}
								break;
							case 7: if ((Enemy7.name.Contains("Hard")==false) | (hardtimer<=0)) {Instantiate(Enemy7,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy7.transform.rotation));}else { enemytimer=0;}
								break;
							case 8: if ((Enemy8.name.Contains("Hard")==false) | (hardtimer<=0)) {Instantiate(Enemy8,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy8.transform.rotation));}else { enemytimer=0;}
								break;
							case 9: if ((Enemy9.name.Contains("Hard")==false) | (hardtimer<=0)) {Instantiate(Enemy9,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy9.transform.rotation));}else { enemytimer=0;}
								break;
							case 10: if ((Enemy10.name.Contains("Hard")==false) | (hardtimer<=0)){Instantiate(Enemy10,new Vector2(Cam.transform.position.x+6, Random.Range(-1.3f,1.3f)),Quaternion.Inverse(Enemy10.transform.rotation));}else { enemytimer=0;}
								break;
							}
			}
		if (bonustimer<=0) {

						// Bonuses spawn every time with no rotation. Unlike the enemy timer,
						// bonustimer is reset after the spawn.
						int BonusRandom=Random.Range(1,11);
						switch (BonusRandom) {
						case 1:
								Instantiate (Bonus1, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 2:
								Instantiate (Bonus2, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 3:
								Instantiate (Bonus3, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 4:
								Instantiate (Bonus4, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 5:
								Instantiate (Bonus5, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 6:
								Instantiate (Bonus6, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 7:
								Instantiate (Bonus7, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 8:
								Instantiate (Bonus8, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 9:
								Instantiate (Bonus9, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
						case 10:
								Instantiate (Bonus10, new Vector2 (Cam.transform.position.x+6, Random.Range (-1.3f, 1.3f)), Quaternion.Euler (0f, 0f, 0f));
								break;
								}

						bonustimer = Random.Range(50,BonusT); 
						}

		// Each object tagged Enemy must carry an EnemyDamage component, or GetComponent returns
		// null and reading money throws.
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		EnemyMoney=0;
		foreach (GameObject enemy in enemies)
			{
			EnemyMoney+=enemy.GetComponent<EnemyDamage>().money;
			}
		
				}
}
