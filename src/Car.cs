using UnityEngine;

/// <summary>
/// The player's car (object "Car") and the run's state that the level scripts read. Touches, in
/// pixels from the bottom-left of the 1080x1920 screen:
/// pause/resume x 900-1080, y 1740-1920; on the end menu (after the run ended and winpause ran
/// out) restart x 140-520 and menu x 560-940, both y 860-1060;
/// the bottom row y 0-400 in four columns of 270 (x 0-270, 270-540, 540-810, 810-1080), by
/// MainMenu.buttons: 1 left, ability 1, ability 2, right; 2 left, right, ability 1, ability 2;
/// 3 ability 1, ability 2, left, right. Left moves the car to +y, right to -y.
/// </summary>
public class Car : MonoBehaviour {

	public static float LEVELSPEED = 1;
	public static float HP = 100;
	public static float currentHP = 100;
	/// <summary>
	/// 1 running, 2 paused, 4 destroyed, 5 restart, 6 to the menu, 7 goal reached, 8 finish, 9 tank destroyed.
	/// </summary>
	public static int LevelStatus;
	public static float Rocketsbonus;
	public static float meleeRegen;
	public static float BossHard;
	public static float Taran;
	public static float SuperControl = 1;
	public static float Turn;
	public static float winpause;
	private float control = 1;

	// Awake, not Start: HPBar.Start reads HP.
	void Awake () {
		if (PlayerPrefs.HasKey("car")) CarSelect.carnumber = PlayerPrefs.GetInt("car");
		HP = 100 + MainMenu.curStat3;
		if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 4) HP -= 20;
		currentHP = HP;
		Taran = 0.5f;
		if (CarSelect.carnumber == 3 & MainMenu.ArmTaran == 2) Taran *= 1.15f;
		if (CarSelect.carnumber == 2 & MainMenu.HotSport == 2 | CarSelect.carnumber == 5 & MainMenu.KrazEngine == 2) control = 1.3f;
		LEVELSPEED = 1;
		LevelStatus = 1;
		Rocketsbonus = 0; meleeRegen = 0; BossHard = 0; Turn = 0;
		SuperControl = 1;
		winpause = 2;
		Time.timeScale = 1;
	}

	void Update () {
		float steer = 0;
		string row = MainMenu.buttons == 2 ? "LRAB" : MainMenu.buttons == 3 ? "ABLR" : "LABR";
		for (int i = 0; i < Input.touchCount; i++) {
			Touch t = Input.GetTouch(i);
			Vector2 p = t.position;
			bool tap = t.phase == TouchPhase.Began;
			if (tap & p.x >= 900 & p.y >= 1740) {
				if (LevelStatus == 1) {LevelStatus = 2; Time.timeScale = 0;}
				else if (LevelStatus == 2) {LevelStatus = 1; Time.timeScale = 1;}
			}
			if (tap & winpause <= 0 & (LevelStatus == 4 | LevelStatus >= 7) & p.y >= 860 & p.y < 1060) {
				if (p.x >= 140 & p.x < 520) LevelStatus = 5;
				if (p.x >= 560 & p.x < 940) LevelStatus = 6;
			}
			if (LevelStatus == 1 & p.y < 400 & t.phase != TouchPhase.Ended & t.phase != TouchPhase.Canceled) {
				char b = row[Mathf.Clamp((int)(p.x / 270), 0, 3)];
				if (b == 'L') steer = 1;
				if (b == 'R') steer = -1;
				// A request only while idle: Sposobnosti would restart a running ability.
				if (tap & b == 'A' & Sposobnosti.sp1 == 0) Sposobnosti.sp1 = 1;
				if (tap & b == 'B' & Sposobnosti.sp2 == 0) Sposobnosti.sp2 = 1;
			}
		}
		Turn = Mathf.MoveTowards(Turn, 4 * steer, 40 * Time.deltaTime);
		// Turn 4 crosses the 2.2 wide band in about a second.
		float y = Mathf.Clamp(transform.position.y + 0.5f * Turn * control * SuperControl * Time.deltaTime, -1.1f, 1.1f);
		transform.position = new Vector3(transform.position.x, y, transform.position.z);
		if (LevelStatus == 1 & currentHP <= 0) LevelStatus = 4;
		if (LevelStatus == 4 | LevelStatus >= 7) winpause -= Time.unscaledDeltaTime;
	}

	void OnTriggerEnter2D (Collider2D col) {
		if (col.GetComponent<Finish>() && LevelStatus == 1) {
			LevelStatus = 8;
			if (Application.loadedLevel == 5) {PlayerPrefs.SetInt("lev5", 1); MainMenu.lev5 = 1;}
			if (Application.loadedLevel == 10) {PlayerPrefs.SetInt("lev10", 1); MainMenu.lev10 = 1;}
		}
		if (col.gameObject.name.Contains("EnemyBull")) {
			// Piercing shells ("dontdestroy") hit hard, plain bullets lightly; Armor takes 25% off.
			float d = col.gameObject.name.Contains("dontdestroy") ? 10 : 1;
			if (CarSelect.carnumber == 3 & MainMenu.ArmArmor == 2 | CarSelect.carnumber == 13 & MainMenu.ColArmor == 2) d *= 0.75f;
			currentHP -= d;
			HPBar.damagetime = 0.02f * d + 0.08f;
			Destroy(col.gameObject);
		}
	}
}
