/*
 * Runs one enemy vehicle's health, steering and death. Behaviour is picked by substrings of this
 * object's name, and incoming damage by substrings of the other object's name. Each hit lowers HP,
 * usually sets the shok stun timer, and calls HPcolor to retint the sprite and resize the bar.
 * Update calls Dead once HP reaches zero, which pays out money, experience and score to static
 * game state and stores them through PlayerPrefs.
 */
using UnityEngine;

public class EnemyDamage : MonoBehaviour {
	public float TaranPos;
	public float HP;
	public float HPMAX;
	public float speed;
	public float panik;
	public float rovn;
	/// <summary>
	/// Stun timer in seconds, counted down every frame. While it is above zero, FixedUpdate's
	/// levelling, lane keeping and Trash homing are off for all but TrashCrazy Police.
	/// </summary>
	public float shok;
	public int money;
	public int hardtimer;
	public float taran;
	public bool oneshoot;
	public Rigidbody2D En;
	public Transform Enemy;
	public Transform Player;
	public GameObject exp;
	public GameObject explite;
	public GameObject trup;
	public GameObject sparks;
	public GameObject sparks_Gold;
	private GameObject Cam;
	public Transform BAR;
	public Transform HPbar;
	public Transform HPfon;
	public SpriteRenderer sprite;
	/// <summary>
	/// Shared by every instance, so they hold the values from whichever enemy called HPcolor last.
	/// </summary>
	public static float R;
	public static float G = 1;
	/// <summary>
	/// Bar width per HP point, 19.2 / HPMAX. With HPMAX 10 it is 1.92, so 5 HP draws a bar 9.6
	/// wide.
	/// </summary>
	float k;
	public GameObject alarm;
	public AudioClip boom;
	public AudioClip dzink;
	public GameObject sign;
	/// <summary>
	/// Starts at zero, so no burn tick fires until the car 8 check in Update has pushed it below
	/// zero.
	/// </summary>
	private float burntimer;

	// Use this for initialization
	void Start () {
		Cam = GameObject.Find ("Main Camera");
		// HPMAX is copied from the inspector value of HP, so HP must hold full health before Start
		// runs.
		HPMAX = HP;
		if (name.Contains ("Hard")) {
			LevelGameplay.hardtimer = hardtimer;
		}
		Player = GameObject.Find("Car").transform;
		if (gameObject.name.Contains ("Taran")) {
			Instantiate (alarm,new Vector2(gameObject.transform.position.x-3,gameObject.transform.position.y),Quaternion.Euler(0,0,0));
		}
		if (gameObject.name.Contains ("Down")) {
			Instantiate (alarm,new Vector2(gameObject.transform.position.x+1,gameObject.transform.position.y),Quaternion.Euler(0,0,0));
		}
		k = 19.2f / HPMAX;

	}
	
	// Update is called once per frame
	void Update () {
		BAR.rotation = Quaternion.Euler (0,0,-90);
		shok -= Time.deltaTime;
		// Burning only counts down while the player drives car 8 with ability level 2. Each tick
		// costs 1.5 HP and re-arms after 0.2 to 0.3 s, roughly 5 to 7.5 HP per second.
		if (CarSelect.carnumber == 8 & Sposobnosti.sp2 == 2) {
			burntimer -= Time.deltaTime;
		}
		if (burntimer < 0) {
			burntimer += Random.Range (0.2f, 0.3f);
			En.AddTorque (Random.Range (-0.3f * panik, 0.3f * panik));
			Instantiate (explite, new Vector2 (transform.position.x, transform.position.y), Quaternion.identity);
			HP -= 1.5f;
			shok = 1;
			HPcolor ();
		}
		if (HP <= 0) {
			Dead ();
		}
		if (gameObject.name.Contains ("Boss")) {
			// Example: 30 HP left of 120 gives BossHard 0.75.
			Car.BossHard = 1 - HP / HPMAX;
			Boss.BossHP = HP;
		}
	}

	void FixedUpdate(){
		En.AddRelativeForce(new Vector2(0,speed*Car.LEVELSPEED));
		// & binds tighter than |, so this reads (not Taran and not stunned) or TrashCrazy Police;
		// the police variant keeps steering even while stunned.
		if (!gameObject.name.Contains ("Taran") & shok <= 0 | gameObject.name.Contains ("TrashCrazy Police")) {
			if (transform.rotation.eulerAngles.z > 270) {
				En.AddTorque (-rovn);
			} else {
				En.AddTorque (rovn);
			}
			// Lanes span y from minus 1.1 to 1.1; beyond that, mass-scaled force and torque push
			// the enemy back.
			if (Enemy.position.y > 1.1f) {
				En.AddTorque (-0.2f * En.mass);
				En.AddForce (new Vector2 (0, -2f*En.mass));
			}
			if (Enemy.position.y < -1.1f) {
				En.AddTorque (0.2f * En.mass);
				En.AddForce (new Vector2 (0, 2f*En.mass));
			}
		}
		if (transform.position.x < Player.position.x & gameObject.name.Contains ("TrashCrazy Police")) {
			En.AddForce (new Vector2 (16*En.mass,0));
		}
		if ((gameObject.name.Contains ("Trash Black") | gameObject.name.Contains ("TrashCrazy")) & shok <= 0) {
			// Homing happens only while the enemy is within one unit of the player horizontally.
			// It then shows the warning sign and steers toward the player's y.
			if (transform.position.x < Player.position.x+1 & transform.position.x > Player.position.x-1) {
				sign.SetActive (true);
				if (transform.position.y < Player.position.y) {
					En.AddTorque (0.6f*En.mass);
					En.AddForce (new Vector2 (0, 7f*En.mass));
				} else {
					En.AddTorque (-0.6f*En.mass);
					En.AddForce (new Vector2 (0, -7f*En.mass));
				}
			}
		}
		if (gameObject.name.Contains ("Gnida")) {
			// No force is applied while within 0.3 of the player's y.
			if (transform.position.y < Player.position.y-0.3f) {
				En.AddTorque (0.5f*En.mass*rovn);
				En.AddForce (new Vector2 (0, 1.5f*En.mass));
			} else if(transform.position.y > Player.position.y+0.3f) {
				En.AddTorque (-0.5f*En.mass*rovn);
				En.AddForce (new Vector2 (0, -1.5f*En.mass));
			}
		}
		if (gameObject.name.Contains ("Tank")) {
			// The tank keeps at least 2.7 units ahead of the camera and drifts back toward y
			// between minus 0.3 and 0.3.
			if (transform.position.x < Cam.transform.position.x+2.7f) {
				En.AddForce (new Vector2 (4*En.mass, 0));
			}
			if (transform.position.y < -0.3f) {
				En.AddForce (new Vector2 (0f, 0.1f*En.mass));
			} else if(transform.position.y > 0.3f) {
				En.AddForce (new Vector2 (0f, -0.1f*En.mass));
			}
		}
	}

	void OnTriggerStay2D(Collider2D col) {
		if (col.gameObject.tag == "Saw") {
			// Applied on every physics step the saw overlaps, not once per touch.
			HP -= 0.2f;
			HPcolor();
		}
	}

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.name.Contains ("Bullet")) {
			// A child named Block acts as a shield: Gold and Heavy bullets do reduced damage,
			// other bullets are absorbed, and there is no stun or torque.
			if(gameObject.transform.Find("Block")) {
				if (col.gameObject.name.Contains ("Gold")) {
					HP -= 0.5f;
				} else if (col.gameObject.name.Contains ("Heavy")) {
					HP -= 2f;
				}
				else {
					Destroy(col.gameObject);
				}
				Instantiate (sparks, new Vector2(col.transform.position.x, col.transform.position.y), Quaternion.Inverse(transform.rotation));
			} else {
				if (!col.gameObject.name.Contains ("Heavy")) {
					Destroy (col.gameObject);
				}
				En.AddTorque (Random.Range (-panik, panik));
				AudioSource.PlayClipAtPoint (dzink, Cam.transform.position ,MainMenu.sound);
				if (!col.gameObject.name.Contains ("Gold")) {
					Instantiate (sparks, new Vector2 (col.transform.position.x + 0.2f, col.transform.position.y), Quaternion.Inverse (transform.rotation));
				} else {
					Instantiate (sparks_Gold, new Vector2 (col.transform.position.x + 0.2f, col.transform.position.y), Quaternion.Inverse (transform.rotation));
				}
				// Example with curStat1 100: a plain bullet does 1.5, and a Gold one does 1.6 and
				// stuns for 0.2 s. A Heavy one does 7.5, and a Turrel bullet gives 0.75 back for a
				// net 0.75.
				HP -= 1 + MainMenu.curStat1*0.005f;
				if (col.gameObject.name.Contains ("Gold")) {
					shok = 0.2f;
					HP -= 0.1f;
				}
				if (col.gameObject.name.Contains ("Heavy")) {
					En.AddTorque(Random.Range(-3f*panik,3f*panik));
					HP -= 4 + 4*MainMenu.curStat1*0.005f;
					// A Heavy bullet survives only when it finishes the enemy, so it flies on
					// through a kill.
					if(HP > 0) {
						Destroy(col.gameObject);
					}
				}
				if (col.gameObject.name.Contains ("Turrel")){
					HP += 0.5f+0.5f*MainMenu.curStat1*0.005f;
				}
			}
			HPcolor();
		} else if (col.gameObject.name.Contains ("Rocket")) {
			AudioSource.PlayClipAtPoint (boom, Cam.transform.position ,MainMenu.sound);
			// Shielded enemies take no damage or stun from rockets, though the rocket is still
			// removed and the explosion still plays.
			if(gameObject.transform.Find("Block")) {
				Destroy(col.gameObject);
			} else {
				Destroy (col.gameObject);
				En.AddTorque (Random.Range (-5f * panik, 5f * panik));
				HP -= 5;
				shok = 3;
				HPcolor ();
			}
			if (col.gameObject.name.Contains ("Kraz")) {
				Instantiate (explite, new Vector2 (col.transform.position.x + 0.5f, col.transform.position.y), Quaternion.Inverse (transform.rotation));
			} else {
				Instantiate (explite, new Vector2 (col.transform.position.x + 0.5f, col.transform.position.y), Quaternion.Inverse (transform.rotation));
			}
		} else if (col.gameObject.name.Contains ("Shell")) {
			if(gameObject.transform.Find("Block")) {
				Destroy (col.gameObject);
				En.AddTorque (Random.Range (-5f * panik, 5f * panik));
				AudioSource.PlayClipAtPoint (boom, Cam.transform.position ,MainMenu.sound);
				Instantiate (explite, new Vector2 (col.transform.position.x + 1.5f, col.transform.position.y), Quaternion.Inverse (transform.rotation));
				HP -= 20;
				shok = 2;
				HPcolor ();
			} else {
				// The shell is consumed only if the enemy had at least 17 HP before the 25 damage;
				// weaker enemies let it pass through.
				if (HP >= 17) {
					Destroy (col.gameObject);
				}
				En.AddTorque (Random.Range (-8f * panik, 8f * panik));
				AudioSource.PlayClipAtPoint (boom, Cam.transform.position ,MainMenu.sound);
				Instantiate (explite, new Vector2 (col.transform.position.x + 1.5f, col.transform.position.y), Quaternion.Inverse (transform.rotation));
				HP -= 25;

				shok = 3;
				HPcolor ();
			}
		} else if (col.gameObject.name.Contains ("Fire")) {
			Destroy (col.gameObject);
			En.AddTorque (Random.Range (-0.1f * panik, 0.1f * panik));
			Instantiate (explite, new Vector2 (transform.position.x, transform.position.y), Quaternion.identity);
			HP -= 0.7f;
			shok = 2;
			HPcolor ();
		} else if (col.gameObject.name.Contains("EnemyBull") & !col.gameObject.name.Contains("dontdestroy")) {
			Destroy(col.gameObject);
		}
	}

	void OnCollisionStay2D(Collision2D col) {
		if (col.gameObject.name.Contains ("Car")) {
			// Stay callbacks run every physics step in contact, so these amounts drain
			// continuously while the car pushes against this enemy.
			HP -= Car.Taran;
			if(gameObject.name.Contains ("Trash Black")) {
				// Reads as car 4, or car 1 with IvKarkas level 2. Those cars take the smaller
				// damage, while meleeRegen always gets the full amount.
				if (CarSelect.carnumber == 4 | CarSelect.carnumber == 1 & MainMenu.IvKarkas == 2) {
					Car.currentHP -= 0.25f;
				} else {
					Car.currentHP -= 0.35f;
				}
				Car.meleeRegen += 0.35f;
				HPBar.damagetime = 0.1f;
			}
			if(gameObject.name.Contains ("TrashCrazy")) {
				if (CarSelect.carnumber == 4 | CarSelect.carnumber == 1 & MainMenu.IvKarkas == 2) {
					Car.currentHP -= 0.07f*taran;
				} else {
					Car.currentHP -= 0.1f*taran;
				}
				Car.meleeRegen += 0.1f*taran;
				HPBar.damagetime = 0.07f*taran;
			}
			if (gameObject.name.Contains ("Tank")) {
				if (CarSelect.carnumber == 4 | CarSelect.carnumber == 1 & MainMenu.IvKarkas == 2) {
					Car.currentHP -= 0.07f*taran;
				} else {
					Car.currentHP -= 0.1f*taran;
				}
				Car.meleeRegen += 0.1f*taran;
				HPBar.damagetime = 0.015f*taran;
			}
		}
		if(col.gameObject.name.Contains ("Road")) {
			HP -= 0.3f;
		}
		HPcolor ();
	}

	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.name.Contains ("Car")) {
			if (oneshoot) {
				HP -= 100;
			} else {
				// Example: Car.Taran 0.5 costs 3 HP and stuns for 2 s.
				HP -= Car.Taran * 6;
				shok = Car.Taran * 4;
				// Knockback applies only when the car's x is above the enemy's x minus 0.2. The
				// enemy is then shoved vertically away from the car's side.
				if ((gameObject.name.Contains ("Trash") | gameObject.name.Contains ("Down")) & col.transform.position.x + 0.2f > transform.position.x) {
					if (col.transform.position.y > transform.position.y) {
						En.AddTorque (-3 * En.mass);
						En.AddForce (new Vector2 (0, -5f * En.mass));
					} 
					if (col.transform.position.y < transform.position.y) {
						En.AddTorque (3 * En.mass);
						En.AddForce (new Vector2 (0, 5f * En.mass));
					}
				}
			}
			if(gameObject.name.Contains ("Trash Black")) {
				if (CarSelect.carnumber == 4 | CarSelect.carnumber == 1 & MainMenu.IvKarkas == 2 | CarSelect.carnumber == 5) {
					Car.currentHP -= 2.5f;
				} else {
					Car.currentHP -= 3.5f;
				}
				Car.meleeRegen += 3.5f;
				HPBar.damagetime = 0.15f;
			}
			if(gameObject.name.Contains ("TrashCrazy")) {
				if (CarSelect.carnumber == 4 | CarSelect.carnumber == 1 & MainMenu.IvKarkas == 2 | CarSelect.carnumber == 5) {
					Car.currentHP -= 0.7f*taran;
				} else {
					Car.currentHP -= 1f*taran;
				}
				Car.meleeRegen += 1f*taran;
				HPBar.damagetime = 0.1f*taran;
			}
		}
		// A oneshoot enemy also dies on touching any Enemy-tagged object.
		if (col.gameObject.CompareTag ("Enemy") && oneshoot) {
			HP -= 100;
		}
		if (col.gameObject.name.Contains ("Taran")) {
			HP -= 5;
		}
		if (col.gameObject.name.Contains ("Road")) {
			if (gameObject.name.Contains ("TrashCrazy Police")) {
				HP -= 1.6f;
			} else {
				HP -= 3.2f;
			}
		}
		if (col.gameObject.name.Contains ("Boss")) {
			HP -= 100;
		}
		HPcolor ();
	}

	public void HPcolor(){
		Color temp = sprite.color;
		// Red rises from 0 to 1 as HP falls from full to half, then green falls from 1 to 0 as HP
		// falls to zero. Example with HPMAX 10: HP 7.5 gives R 0.5 and G 1, and HP 2.5 gives R 1
		// and G 0.5.
		if (HP / HPMAX > 0.5) {
			R = 1 - (HP - 0.5f*HPMAX)/(0.5f*HPMAX);
		} else {
			R = 1;
		}
		if (HP / HPMAX <= 0.5) {
			G = HP /(0.5f*HPMAX);
		} else {
			G = 1;
		}
		temp.r = R;
		temp.g = G;
		sprite.color = temp;
		HPbar.localScale = new Vector3 (k * HP, 4, 0);

	}

	public void Dead() {
		// The base payout is doubled by bon1 and gets one more share for car 13 with ColSafe level
		// 2, up to three times money.
		MainMenu.money += money;
		if (MainMenu.bon1) {
			MainMenu.money += money;
		}
		if (CarSelect.carnumber == 13 & MainMenu.ColSafe == 2) {
			MainMenu.money += money;
		}
		PlayerPrefs.SetInt ("money", MainMenu.money);
		// Experience goes to the selected car's own counter, doubled by bon2; cars without a
		// branch here earn none.
		if (CarSelect.carnumber == 1) {
			MainMenu.ivexp += money;
			if (MainMenu.bon2) {
				MainMenu.ivexp += money;
			}
			PlayerPrefs.SetInt ("ivexp", MainMenu.ivexp);
		}
		if (CarSelect.carnumber == 2) {
			MainMenu.hotexp += money;
			if (MainMenu.bon2) {
				MainMenu.hotexp += money;
			}
			PlayerPrefs.SetInt ("hotexp", MainMenu.hotexp);
		}
		if (CarSelect.carnumber == 3) {
			MainMenu.armexp += money;
			if (MainMenu.bon2) {
				MainMenu.armexp += money;
			}
			PlayerPrefs.SetInt ("armexp", MainMenu.armexp);
		}
		if (CarSelect.carnumber == 4) {
			MainMenu.bugexp += money;
			if (MainMenu.bon2) {
				MainMenu.bugexp += money;
			}
			PlayerPrefs.SetInt ("bugexp", MainMenu.bugexp);
		}
		if (CarSelect.carnumber == 5) {
			MainMenu.krazexp += money;
			if (MainMenu.bon2) {
				MainMenu.krazexp += money;
			}
			PlayerPrefs.SetInt ("krazexp", MainMenu.krazexp);
		}
		if (CarSelect.carnumber == 6) {
			MainMenu.strmexp += money;
			if (MainMenu.bon2) {
				MainMenu.strmexp += money;
			}
			PlayerPrefs.SetInt ("strmexp", MainMenu.strmexp);
		}
		if (CarSelect.carnumber == 7) {
			MainMenu.hornexp += money;
			if (MainMenu.bon2) {
				MainMenu.hornexp += money;
			}
			PlayerPrefs.SetInt ("hornexp", MainMenu.hornexp);
		}
		if (CarSelect.carnumber == 8) {
			MainMenu.rodexp += money;
			if (MainMenu.bon2) {
				MainMenu.rodexp += money;
			}
			PlayerPrefs.SetInt ("rodexp", MainMenu.rodexp);
		}
		if (CarSelect.carnumber == 13) {
			MainMenu.colexp += money;
			if (MainMenu.bon2) {
				MainMenu.colexp += money;
			}
			PlayerPrefs.SetInt ("colexp", MainMenu.colexp);
		}
		if (gameObject.name.Contains ("Tank")) {
			Car.LevelStatus = 9;
			PlayerPrefs.SetInt ("tankKills", PlayerPrefs.GetInt ("tankKills") + 1);
			var battGet = 5;
			MainMenu.battery += battGet;
			PlayerPrefs.SetInt ("battery",MainMenu.battery);
			PlayerPrefs.SetInt ("batteryIncome", PlayerPrefs.GetInt ("batteryIncome") + battGet);
		}
		if ( Application.loadedLevelName == "Level" | Application.loadedLevelName == "Level desert" | Application.loadedLevelName == "Level winter" | Application.loadedLevelName == "Level junk yard" | Application.loadedLevelName == "Level military base") {
			MainMenu.score += money;
			if (MainMenu.bon3) {
				MainMenu.score += money;
			}
			// At most one lottery ticket is granted per kill, with the surplus over Limit kept in
			// score.
			if (MainMenu.score >= Lotereya.Limit) {
				MainMenu.score -= Lotereya.Limit;
				Lotereya.lots++;
			}
			PlayerPrefs.SetInt ("score", MainMenu.score);
		}
		// Level index 15 counts kill value down from a target; once it is at or below zero, the
		// level is marked complete and 30 money is added.
		if (Application.loadedLevel == 15) {
			ScoreBar.bonuslev15 -= money;
			if (ScoreBar.bonuslev15 <= 0) {
				Car.LevelStatus = 7;
				PlayerPrefs.SetInt ("lev15", 1);
				MainMenu.money +=30;
				PlayerPrefs.SetInt ("money", MainMenu.money);
			}
		}
		// Destroy takes effect after the current update, so transform is still readable for the
		// wreck and explosion spawned below.
		Destroy (gameObject);
		Instantiate (trup ,new Vector2(transform.position.x, transform.position.y),transform.rotation);
		Instantiate (exp ,new Vector2(transform.position.x,transform.position.y),Quaternion.identity);
		AudioSource.PlayClipAtPoint (boom, Cam.transform.position ,MainMenu.sound);
	}
}
/// <summary>
/// Fades a sprite to transparent after a delay, optionally destroying it, and re-enabling resets it
/// to opaque with a fresh delay. With speed 1 the fade takes one second.
/// </summary>
public class fadik: MonoBehaviour {
	public SpriteRenderer sprite;
	public float wait;
	private float waittimer;
	public float speed = 1;
	public bool destroy = true;

	void OnEnable () {
		Color temp = sprite.color;
		temp.a = 1;
		sprite.color = temp;
		waittimer = wait;
	}

	void Update () {
		waittimer -= Time.deltaTime;
		if (waittimer <= 0) {
			Color _temp = sprite.color;
			_temp.a -= speed * Time.deltaTime;
			_temp.a = Mathf.Clamp (_temp.a,0,1);
			sprite.color = _temp;
			if (_temp.a <= 0 & destroy) {
				Destroy (gameObject);
			}
		}
	}
}
