/*
 * Runs the player vehicle's weapon. Start takes the saved car number and upgrade flags and sets
 * the magazine size (BK), the base reload (KD) and the rounds each volley needs (zalp). Update
 * counts the reload down and fires a volley on the frame it reaches zero, as long as enough rounds
 * remain. Each volley uses rockets while Car.Rocketsbonus is positive. Otherwise it uses gold ammo
 * if MainMenu.bonus4 covers the volley and MainMenu.bon4 is set, and plain bullets if not. After
 * each volley the reload is rescaled by how empty the magazine is, so firing slows as rounds run
 * out. LateUpdate follows Update and keeps the target marker on the enemy picked by the car 4
 * aiming.
 */
using UnityEngine;

public class CarShoot : MonoBehaviour {
	
	/// <summary>
	/// Magazine size for this run, set in Start. It is zero on levels 5 and 15, which blocks all
	/// firing because currentBK can then never reach zalp.
	/// </summary>
	public static int BK;
	/// <summary>
	/// Rounds left. A volley normally takes zalp from it. Car 4 can take two more, and a car 13
	/// single rocket takes one in net.
	/// </summary>
	public static int currentBK;
	/// <summary>
	/// Base reload in countdown units. Update lowers currentKD by 50 per second, or 30 during the
	/// rocket bonus, so a KD of 5 with a full magazine lasts 0.1 s.
	/// </summary>
	public static float KD;
	/// <summary>
	/// Time until the next volley, in the same units as KD. A volley fires on the first frame it is
	/// at or below zero.
	/// </summary>
	public static float currentKD;
	/// <summary>
	/// Every projectile copies this muzzle's position. Several cars move it right after a shot, so
	/// each shot starts where the previous shot left it.
	/// </summary>
	public Transform spawner;
	/// <summary>
	/// Enemy chosen by the car 4 aiming. LateUpdate moves the marker onto it while the marker is
	/// active.
	/// </summary>
	private Transform target;
	public GameObject marker;
	private GameObject Cam;
	public GameObject bullet;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	public GameObject bulletFire;
	public GameObject bulletHeavy;
	public GameObject bullet_Gold;
	public GameObject bullet2_Gold;
	public GameObject bullet3_Gold;
	public GameObject bullet4_Gold;
	public GameObject rocket;
	public GameObject snipe;
	public GameObject statik;
	public AudioClip shoot1;
	public AudioClip shoot2;
	public AudioClip zapusk;
	/// <summary>
	/// Rounds a volley needs and spends, and the amount of gold ammo it costs. It stays 1 unless
	/// Start sets 5 for cars 3 and 13, 4 for car 5 or 3 for car 8.
	/// </summary>
	private int zalp=1;
	/// <summary>
	/// Barrel toggle for cars 1 and 7. When true, a shot moves the muzzle to the +x side and clears
	/// the flag; when false, it moves it to the -x side and sets it again.
	/// </summary>
	public bool zaklinivatel=true;
	// Use this for initialization
	void Start () {
		// Looked up once by name. Every shot sound in Update is played at this camera's position.
		Cam=GameObject.Find("Main Camera");
		// The saved car choice is used if one exists, otherwise car 1. The blocks below set values
		// only for cars 1, 2, 3, 4, 5, 7, 8 and 13.
		if(PlayerPrefs.HasKey("car")){
			CarSelect.carnumber=PlayerPrefs.GetInt("car");
		}else{
			CarSelect.carnumber=1;
		}
		if(CarSelect.carnumber==1){
			BK=200;
			if(MainMenu.IvBK==2){
				BK=280; // + 40% BR
			}
			KD=5.2f;
			// Muzzle spot for car 1's first shot. After that, its firing branch sets the
			// positions.
			spawner.localPosition=new Vector2(0.8f,0);
		}
		if(CarSelect.carnumber==2){
			BK=190;
			KD=5f;
			if(MainMenu.HotMinigun==2){
				// The HotMinigun upgrade cuts the reload by 15 percent: 5 - 0.75 = 4.25.
				KD=5f - (5f*(0.15f));
			}
		}
		if(CarSelect.carnumber==3){
			BK=220;
			KD=30;
			zalp=5;
		}
		if(CarSelect.carnumber==4){
			BK=180;
			KD=5.5f;
			// BugAngle raises this car's reload from 5.5 to 6.05. The same flag turns on the
			// auto-aim in Update.
			if(MainMenu.BugAngle==2){
				KD += 0.55f;
			}
		}
		if(CarSelect.carnumber==5){
			BK=300;
			KD=27;
			zalp=4;
			spawner.localPosition=new Vector2(0,0);
		}
		if(CarSelect.carnumber==7){
			BK=230;
			KD=6;
			spawner.localPosition=new Vector2(0.7f,0);
		}
		if(CarSelect.carnumber==8){
			BK=170;
			KD=25;
			zalp=3;
		}
		if(CarSelect.carnumber==13){
			BK=290;
			KD=28;
			zalp=5;
			// ColSafe lowers this car's magazine from 290 to 260.
			if(MainMenu.ColSafe==2){
				BK=260;
			}
		}
		// curStat2 acts as a percentage speed-up. For example, 20 divides KD by 1.2, so car 1's
		// 5.2 becomes about 4.33.
		KD /= (1+MainMenu.curStat2*0.01f);
		// curStat4 adds a flat number of rounds after the per-car value is chosen.
		BK+=MainMenu.curStat4;
		currentBK=BK;
		// currentBK was copied from BK just above, so it has to be cleared again here.
		if(Application.loadedLevel==5 || Application.loadedLevel==15){
			BK=0;
			currentBK=BK;
		}
		// statik's width follows BK at 0.2 per round. For example, 200 rounds give an x scale of
		// 40.
		statik.transform.localScale=new Vector3(0.2f*BK,3f,0);
		// The first volley comes quickly: 1 unit takes 0.02 s at the normal rate of 50 per second.
		currentKD=1;
	}
	
	// Update is called once per frame
	void Update () {
		// The reload only runs while LevelStatus is 1, so no volley fires otherwise. Rocketsbonus
		// is counted down here too and keeps falling below zero once it has run out.
		if(Car.LevelStatus==1){
			Car.Rocketsbonus-=Time.deltaTime;
			// Rockets reload more slowly, at 30 units per second instead of 50.
			if(Car.Rocketsbonus>0){
				currentKD-=Time.deltaTime*30;
			}else{
				currentKD-=Time.deltaTime*50;
			}
			// While rockets are active, car 13 reloads 120 per second faster (150 in all), unless
			// sp2 is 2.
			if(Car.Rocketsbonus>0 && CarSelect.carnumber==13 && Sposobnosti.sp2!=2){
				currentKD-=Time.deltaTime*120;
			}
		}
		// Recomputed every frame, even when the reload is paused. It decides whether gold ammo may
		// be used at all.
		if(LevelGameplay.EnemyMoney>MainMenu.bon4mode){
			MainMenu.bon4=true;
		}else{
			MainMenu.bon4=false;
		}
		// Both conditions must hold. Each car branch below then spends the rounds and sets a new
		// reload.
		if(currentKD<=0 && currentBK>=zalp){
			// Saves the gold-ammo count as it will be after this volley. This happens before the
			// branch below picks the shot type, where rockets come first and spend no gold.
			if(Car.Rocketsbonus<=0 && MainMenu.bonus4>=zalp && MainMenu.bon4==true){
				PlayerPrefs.SetInt("bonus4", MainMenu.bonus4-zalp);
			}
			// One projectile per volley, chosen in this order: rocket, then gold (the four-bullet
			// gold kind when IvBullets is 2), then the plain kind. sp1 widens the random spread by
			// sp1 degrees on each side.
			if(CarSelect.carnumber==1){ // RODENT
				if(Car.Rocketsbonus>0){ // BONUS
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-1.5f-Sposobnosti.sp1,1.5f + Sposobnosti.sp1)));
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true && MainMenu.IvBullets==2){ // 4-bullets
					Instantiate (bullet3_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-0.1f-Sposobnosti.sp1,0.1f + Sposobnosti.sp1)));
					MainMenu.bonus4-=zalp;
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
					Instantiate (bullet_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-1.5f-Sposobnosti.sp1,1.5f + Sposobnosti.sp1)));
					MainMenu.bonus4-=zalp;
				}else if(MainMenu.IvBullets==2){ // 4-bullets
					Instantiate (bullet3, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-0.1f-Sposobnosti.sp1,0.1f + Sposobnosti.sp1)));
				}else{ // ORDINARY
					Instantiate (bullet, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-1.5f-Sposobnosti.sp1,1.5f + Sposobnosti.sp1)));
				}
				currentBK-=zalp;
				// The factor 2*BK/(currentBK+BK) is 1 with a full magazine and 2 with an empty
				// one. With KD 5.2, sp1 0, BK 200 and 100 rounds left: 5.2*400/300 = 6.93, about
				// 0.14 s at 50 per second. With sp1 1, KD is cut by 20 percent first.
				currentKD=(KD-0.2f*KD*Sposobnosti.sp1)*((2*BK)/((float)currentBK+(float)BK));
				// The shot above used the old muzzle spot. This moves the muzzle to the other
				// barrel for the next shot and shifts the sound 0.1 on the camera's y to match the
				// side.
				if(zaklinivatel){
					spawner.localPosition=new Vector2(0.8f,2.4f);
					zaklinivatel=false;
					if(Car.Rocketsbonus>0){
						AudioSource.PlayClipAtPoint(zapusk,new Vector3(Cam.transform.position.x,Cam.transform.position.y-0.1f,Cam.transform.position.z),MainMenu.sound);
					}else{
						AudioSource.PlayClipAtPoint(shoot1,new Vector3(Cam.transform.position.x,Cam.transform.position.y-0.1f,Cam.transform.position.z),0.8f*MainMenu.sound);
					}
				}else{
					spawner.localPosition=new Vector2(-0.8f,2.4f);
					zaklinivatel=true;
					if(Car.Rocketsbonus>0){
						AudioSource.PlayClipAtPoint(zapusk,new Vector3(Cam.transform.position.x,Cam.transform.position.y+0.1f,Cam.transform.position.z),MainMenu.sound);
					}else{
						AudioSource.PlayClipAtPoint(shoot1,new Vector3(Cam.transform.position.x,Cam.transform.position.y+0.1f,Cam.transform.position.z),0.8f*MainMenu.sound);
					}
				}
			}
			if(CarSelect.carnumber==2){ // DART
				if(Car.Rocketsbonus>0){ // BONUS
					// With int arguments Random.Range uses its int overload, which excludes the
					// upper bound. The angle is therefore a whole number from -3 to 2.
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-3,3)));
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
					Instantiate (bullet_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-3,3)));
					MainMenu.bonus4-=zalp;
				}else{ // ORDINARY
					Instantiate (bullet, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-3,3)));
				}
				currentBK-=zalp;
				if(Car.Rocketsbonus>0){
					AudioSource.PlayClipAtPoint(zapusk,Cam.transform.position,MainMenu.sound);
				}else{
					AudioSource.PlayClipAtPoint(shoot1,Cam.transform.position,0.8f*MainMenu.sound);
				}
				currentKD=KD*((2*BK)/((float)currentBK+(float)BK));
			}
			if(CarSelect.carnumber==3){ // BABATUST
				if(Car.Rocketsbonus>0){ // BONUS
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,0));
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,4));
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-4));
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
					// Five projectiles per volley, matching zalp 5. The first uses the inverse of
					// the bullet prefab's rotation and the others use 7, -7, 4 and -4 degrees.
					// Gold costs 5 from bonus4 for the whole volley.
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,4));
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-4));
					MainMenu.bonus4-=zalp;
				}else{ // ORDINARY
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,4));
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-4));
				}
				currentBK-=zalp;
				if(Car.Rocketsbonus>0){
					AudioSource.PlayClipAtPoint(zapusk,Cam.transform.position,MainMenu.sound);
				}else{
					AudioSource.PlayClipAtPoint(shoot2,Cam.transform.position,MainMenu.sound);
				}
				currentKD=KD*((2*BK)/((float)currentBK+(float)BK));
			}
			if(CarSelect.carnumber==4){ // BUG ANGLE
				// Reset every volley, so a shot only turns when a target is found below during the
				// same volley.
				spawner.rotation=Quaternion.Euler(0,0,0);
				if(MainMenu.BugAngle==2){
					float maxdist=10;
					float mindist=100f;
					// Hidden first and shown again only if an enemy qualifies, so the marker does
					// not stay on a target from an earlier volley.
					marker.active=false;
					GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject go in enemies){
						Vector3 diff = go.transform.position - spawner.position;
						if(diff!=Vector3.zero){
							// The angle is measured from straight up, so -90 points along +x. Only
							// enemies within 10 degrees of that and closer than 10 units count.
							// The nearest one wins, because mindist shrinks with each match.
							float rot = Mathf.Atan2(-diff.x, diff.y) * Mathf.Rad2Deg;
							if(rot>-100 && rot<-80){ // -90 (+-10)
								float curdist = Vector3.Distance(spawner.position, go.transform.position);
								if(curdist<mindist && curdist<maxdist){
									mindist = curdist;
									target = go.transform;
									marker.active=true;
									// Adding 90 turns the measured angle into the spawner's
									// rotation. An enemy at diff (5, 0.5) gives rot of about -84.3
									// and a rotation of about 5.7 degrees. Random.Range(0,0) adds
									// 0.
									spawner.rotation = Quaternion.AngleAxis(rot + 90 + Random.Range(0,0), Vector3.forward);
								}
							}
						}
					}
				}
				if(Car.Rocketsbonus>0){ // BONUS
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), spawner.rotation);
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){
					Instantiate (bullet3_Gold, new Vector2(spawner.position.x,spawner.position.y), spawner.rotation);
					MainMenu.bonus4-=zalp;
				}else{
					Instantiate (bullet3, new Vector2(spawner.position.x,spawner.position.y), spawner.rotation);
				}
				currentBK-=zalp;
				// With sp2 at 2, two plain side bullets are added 0.15 above and below the muzzle.
				// They cost 2 more rounds but no gold, and fire only if 2 rounds remain after the
				// main shot.
				if(Sposobnosti.sp2==2 && currentBK>=2){
					Instantiate (bullet3, new Vector2(spawner.position.x,spawner.position.y+0.15f), spawner.rotation);
					Instantiate (bullet3, new Vector2(spawner.position.x,spawner.position.y-0.15f), spawner.rotation);
					currentBK-=2;
				}
				if(Car.Rocketsbonus>0){
					AudioSource.PlayClipAtPoint(zapusk,Cam.transform.position,MainMenu.sound);
				}else{
					AudioSource.PlayClipAtPoint(shoot1,Cam.transform.position,0.75f*MainMenu.sound);
				}
				// sp2 is added directly to the reload. With sp2 at 2 that adds 2 units, which is
				// 0.04 s at 50 per second.
				currentKD=Sposobnosti.sp2+KD*((2*BK)/((float)currentBK+(float)BK));
			}
			if(CarSelect.carnumber==5){ // GRIZZI
				// Fires from the centre. All four projectiles start 0.7 to the right of the
				// muzzle, at ±2 and ±5 degrees.
				spawner.localPosition=new Vector2(0,2.4f);
				zaklinivatel=false;
				if(Car.Rocketsbonus>0){ // BONUS
					Instantiate (rocket, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,2));
					Instantiate (rocket, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,-2));
					Instantiate (rocket, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,5));
					Instantiate (rocket, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,-5));
				}
				else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONS
					Instantiate (bullet4_Gold, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,2));
					Instantiate (bullet4_Gold, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,-2));
					Instantiate (bullet4_Gold, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,5));
					Instantiate (bullet4_Gold, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,-5));
					MainMenu.bonus4-=zalp;
				}else{ // ORDINARY
					Instantiate (bullet4, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,2));
					Instantiate (bullet4, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,-2));
					Instantiate (bullet4, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,5));
					Instantiate (bullet4, new Vector2(spawner.position.x+0.7f,spawner.position.y), Quaternion.Euler(0,0,-5));
				}
				currentBK-=zalp;
				if(Car.Rocketsbonus>0){
					AudioSource.PlayClipAtPoint(zapusk,Cam.transform.position,MainMenu.sound);
				}else{
					AudioSource.PlayClipAtPoint(shoot2,Cam.transform.position,MainMenu.sound);
				}
				currentKD=KD*((2*BK)/((float)currentBK+(float)BK));
			}
			if(CarSelect.carnumber==7){ // SAMURAY
				if(Car.Rocketsbonus>0){ // BONUS
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-2f,2f)));
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
					Instantiate (bullet_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-2f,2f)));
					MainMenu.bonus4-=zalp;
				}else{ // ORDINARY
					Instantiate (bullet, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-2f,2f)));
				}
				currentBK-=zalp;
				// Same magazine rule as cars 2 to 5, with no sp1 term. The barrel swap below uses
				// ±0.55 where car 1 uses ±0.8.
				currentKD=KD*((2*BK)/((float)currentBK+(float)BK));
				if(zaklinivatel){
					spawner.localPosition=new Vector2(0.55f,2.4f);
					zaklinivatel=false;
					if(Car.Rocketsbonus>0){
						AudioSource.PlayClipAtPoint(zapusk,new Vector3(Cam.transform.position.x,Cam.transform.position.y-0.1f,Cam.transform.position.z),MainMenu.sound);
					}else{
						AudioSource.PlayClipAtPoint(shoot1,new Vector3(Cam.transform.position.x,Cam.transform.position.y-0.1f,Cam.transform.position.z),0.8f*MainMenu.sound);
					}
				}else{
					spawner.localPosition=new Vector2(-0.55f,2.4f);
					zaklinivatel=true;
					if(Car.Rocketsbonus>0){
						AudioSource.PlayClipAtPoint(zapusk,new Vector3(Cam.transform.position.x,Cam.transform.position.y+0.1f,Cam.transform.position.z),MainMenu.sound);
					}else{
						AudioSource.PlayClipAtPoint(shoot1,new Vector3(Cam.transform.position.x,Cam.transform.position.y+0.1f,Cam.transform.position.z),0.8f*MainMenu.sound);
					}
				}
			}
			if(CarSelect.carnumber==8){ // DRAGON
				if(Car.Rocketsbonus>0){ // BONUS
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,0));
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
					// RodDragon adds three fire shots at -95, -90 and -85 degrees on top of the
					// three-way spread. They spend no extra rounds or gold.
					if(MainMenu.RodDragon==2){
						Instantiate (bulletFire, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-95));
						Instantiate (bulletFire, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-90));
						Instantiate (bulletFire, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-85));
					}
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
					Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
					MainMenu.bonus4-=zalp;
				}else{ // ORDINARY
					if(MainMenu.RodDragon==2){
						Instantiate (bulletFire, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-95));
						Instantiate (bulletFire, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-90));
						Instantiate (bulletFire, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-85));
					}
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
					Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
				}
				currentBK-=zalp;
				if(Car.Rocketsbonus>0){
					AudioSource.PlayClipAtPoint(zapusk,Cam.transform.position,MainMenu.sound);
				}else{
					AudioSource.PlayClipAtPoint(shoot2,Cam.transform.position,MainMenu.sound);
				}
				currentKD=KD*((2*BK)/((float)currentBK+(float)BK));
			}
			if(CarSelect.carnumber==13){ // COLOSSUS
				spawner.localPosition=new Vector2(0,3);
				// Car 13 has two modes. It fires a five-way spread like car 3 when sp2 is 2 or
				// ColPaint is 2, unless ColPaint is 1. Otherwise it fires one heavy shot or one
				// rocket.
				if((Sposobnosti.sp2==2 || CarSelect.ColPaint==2) && CarSelect.ColPaint!=1){
					if(Car.Rocketsbonus>0){ // BONUS
						Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,0));
						Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
						Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
						Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,4));
						Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-4));
					}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
						Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
						Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
						Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
						Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,4));
						Instantiate (bullet2_Gold, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-4));
						MainMenu.bonus4-=zalp;
					}else{ // ORDINARY
						Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
						Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,7));
						Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-7));
						Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,4));
						Instantiate (bullet2, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,-4));
					}
				}else if(Car.Rocketsbonus>0){
					Instantiate (rocket, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-2f,2f)));	
					// A single rocket costs one round in net. zalp - 1 is added back before zalp
					// is taken below, so 290 becomes 289.
					currentBK+=(zalp-1);
				}else if(MainMenu.bonus4>=zalp && MainMenu.bon4==true){ // BONUS
					// Heavy shots still cost zalp rounds (5) each, and gold ones also cost 5 gold.
					// Gold heavy shots spread ±0.5 degrees, plain ones ±1.5.
					Instantiate (bulletHeavy, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-0.5f,0.5f)));
					MainMenu.bonus4-=zalp;
				}else{ // ORDINARY
					Instantiate (bulletHeavy, new Vector2(spawner.position.x,spawner.position.y), Quaternion.Euler(0,0,Random.Range(-1.5f,1.5f)));
				}
				currentBK-=zalp;
				if(Car.Rocketsbonus>0){
					AudioSource.PlayClipAtPoint(zapusk,Cam.transform.position,MainMenu.sound);
				}else{
					AudioSource.PlayClipAtPoint(shoot2,Cam.transform.position,MainMenu.sound);
				}
				// Each point of sp2 shortens the base reload by 35 percent. With sp2 at 2, a KD of
				// 28 becomes 28*0.3 = 8.4 before the magazine factor is applied.
				currentKD=(KD-0.35f*KD*Sposobnosti.sp2)*((2*BK)/((float)currentBK+(float)BK));
			}
		}
	}
	void LateUpdate(){
		// LateUpdate runs after every Update, so the marker lands on the target's position for
		// this frame. Its world rotation is kept at zero.
		if(((CarSelect.carnumber==4 && MainMenu.BugAngle==2) || CarSelect.carnumber==13) && marker.activeInHierarchy){
			// The target may be destroyed between volleys. Unity's == returns true against null
			// for a destroyed object, so the marker then keeps its last position.
			if(target!=null){
				marker.transform.position=target.transform.position;
			}
			marker.transform.rotation=Quaternion.Euler(0,0,0);
		}
	}
}
