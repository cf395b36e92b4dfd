using System.Collections.Generic;
using UnityEngine;
using static Parts;

// The level scenes: 1-20 the numbered levels (the scripts decide by the index what differs), then
// the endless scenes (index > 20). World units: the road runs along +x (up the portrait screen,
// the camera turned -90), its band is y -1.5..1.5 between the roadsides; the view is x -4..4,
// y -2.25..2.25 around the camera at 0. The car stays at x -2.5; enemies come in at x 6.
static class LevelScene
{
	// A template (prefab) that shows a sprite named after it.
	static GameObject A(string name)
	{
		var g = Host.Asset(name);
		roots.Add(g);
		g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		return g;
	}

	static Rigidbody2D Body(GameObject g, float mass, float drag, float angularDrag = 3)
	{
		var rb = g.AddComponent<Rigidbody2D>();
		rb.mass = mass; rb.drag = drag; rb.angularDrag = angularDrag;
		return rb;
	}

	static void Box(GameObject g, float x, float y, bool trigger)
	{
		var b = g.AddComponent<BoxCollider2D>();
		b.size = new Vector2(x, y);
		b.isTrigger = trigger;
	}

	// A shot (Bullet) flies along its local right, or with en along its local down; at a negative
	// speed along local up, the forward of the shots made with the rotation of a spawner on the car
	// (turned -90) or of the tank's turret (aimed with local up).
	static GameObject Shot(string name, float speed, float life, bool en = false)
	{
		var g = A(name);
		var b = g.AddComponent<Bullet>();
		b.en = en; b.speed = speed; b.lifetime = life;
		Box(g, 0.3f, 0.15f, true);
		return g;
	}

	// A short-lived effect.
	static GameObject Fx(string name, float time)
	{
		var g = A(name);
		g.AddComponent<Delete>().timer = time;
		return g;
	}

	// Things lying on the road scroll back with it and go once behind the view.
	static void OnRoad(GameObject g)
	{
		g.AddComponent<move>().x = -4;
		g.AddComponent<Delete>();
	}

	static GameObject exp, explite, sparks, sparksGold, wreck, alarm;
	static AudioClip boom = new AudioClip { name = "boom" }, dzink = new AudioClip { name = "dzink" };

	// An enemy: tagged Enemy, named as EnemyDamage's rules read. A template is turned 90 so that
	// LevelGameplay's Quaternion.Inverse heads its copies along +x (-90, the rest EnemyDamage keeps).
	static EnemyDamage Enemy(GameObject e, float hp, float mass, float speed, int money, float taran = 1)
	{
		e.tag = "Enemy";
		e.transform.rotation = Quaternion.Euler(0, 0, 90);
		var rb = Body(e, mass, 1.5f, 4);
		Box(e, 1, 0.5f, false);
		var d = e.AddComponent<EnemyDamage>();
		d.HP = hp; d.speed = speed; d.money = money; d.taran = taran;
		d.panik = 5 * mass; d.rovn = 0.3f * mass;
		d.En = rb; d.Enemy = e.transform; d.sprite = e.GetComponent<SpriteRenderer>();
		var bar = O("BAR", e);
		bar.transform.localScale = new Vector3(0.05f, 0.05f, 1);
		d.BAR = bar.transform;
		d.HPbar = S("HPbar", bar).transform;
		d.HPfon = S("HPfon", bar).transform;
		d.exp = exp; d.explite = explite; d.trup = wreck; d.sparks = sparks; d.sparks_Gold = sparksGold;
		d.alarm = alarm; d.boom = boom; d.dzink = dzink;
		d.sign = S("sign", e, false);
		d.sign.AddComponent<StabAngle>();
		return d;
	}

	// A gun on an enemy, firing its template every dpm physics steps from behind the enemy.
	static GameObject Gun(GameObject e, GameObject shot, float dpm, bool shoot = true)
	{
		var g = O("gun", e);
		g.transform.localPosition = new Vector3(0, -0.8f, 0);
		var s = g.AddComponent<EnemyBarrelSpawner>();
		s.barrel = shot.transform; s.DPM = dpm; s.shoot = shoot;
		return g;
	}

	// A tank, live: EnemyDamage's Tank rule holds it 2.7 ahead of the camera. Its turret
	// (TankTower) aims its own local up at the car, and the tower with its muzzles follows.
	static GameObject Tank(GameObject g, float hp, int money, GameObject shell, GameObject bull)
	{
		Enemy(g, hp, 4, -8, money, 2);
		g.transform.rotation = Quaternion.Euler(0, 0, -90);
		g.GetComponent<BoxCollider2D>().size = new Vector2(1.4f, 1);
		var t = O("TankTower", g).AddComponent<TankTower>();
		var tower = S("Tower", g);
		t.Tower = tower.transform;
		t.Spawner = O("Spawner", tower).transform;
		t.Spawner.localPosition = new Vector3(0, 0.9f, 0);
		t.Spawner2 = O("Spawner2", tower).transform;
		t.Spawner2.localPosition = new Vector3(0.2f, 0.9f, 0);
		t.laser = S("laser", tower, false);
		t.bullet = shell; t.bullet2 = bull;
		return g;
	}

	public static void Build(int index, string name)
	{
		roots = new List<GameObject>();
		bool endless = index > 20;

		var cam = MainCamera();
		cam.GetComponent<Camera>().orthographicSize = 4;
		cam.transform.rotation = Quaternion.Euler(0, 0, -90);
		O("Camera", cam).AddComponent<Camera>();
		var fon = S(name == "Level" || !endless ? "road" : name.Substring(6), cam);
		fon.transform.localPosition = new Vector3(0, 0, 10);
		fon.AddComponent<InterfacePainter>().sprite = fon.GetComponent<SpriteRenderer>();

		// Effects.
		exp = Fx("exp", 0.5f); explite = Fx("explite", 0.3f); sparks = Fx("sparks", 0.15f); sparksGold = Fx("sparks_Gold", 0.15f);
		alarm = Fx("alarm", 1.2f);
		var pu = alarm.AddComponent<Pulsing>();
		pu.speed = 4; pu.max = 1; pu.A = 1;
		wreck = A("trup");
		wreck.AddComponent<trup>().trash = Body(wreck, 1, 2, 2);
		var fd = wreck.AddComponent<fadik>();
		fd.sprite = wreck.GetComponent<SpriteRenderer>(); fd.wait = 1;
		OnRoad(wreck);

		// Enemies: ten kinds by EnemyDamage's names. They fall back at about 1.3 a second (a force
		// of speed against drag 1.5); Trash Black and TrashCrazy swerve into the car alongside,
		// Police chases, Gnida follows the car's lane and shoots back, Taran rams from ahead, Down
		// comes from behind (setpos), Hard is armoured ("Block"), the Bike dies at a ram.
		var bull = Shot("EnemyBull", 5, 2, true);
		var barrel = A("Barrel");
		barrel.tag = "Barrel";
		var br = barrel.AddComponent<Barrel>();
		br.trash = Body(barrel, 1, 2); br.Hp = 3; br.exp = exp; br.boom = boom;
		Box(barrel, 0.4f, 0.4f, true);
		OnRoad(barrel);
		var enemies = new GameObject[10];
		EnemyDamage E(int i, string n, float hp, float mass, float speed, int money, float taran = 1)
		{
			enemies[i] = A(n);
			enemies[i].AddComponent<Delete>();
			return Enemy(enemies[i], hp, mass, speed, money, taran);
		}
		E(0, "Trash Black", 10, 1, -2, 3);
		E(1, "Trash Black Jeep", 14, 1.4f, -2.8f, 4);
		E(2, "TrashCrazy", 8, 0.8f, -1.2f, 4, 2);
		E(3, "TrashCrazy Police", 12, 1, -2, 5, 1.5f);
		E(4, "Gnida", 6, 0.7f, -1.4f, 4);
		Gun(enemies[4], bull, 60);
		E(5, "Gnida Barrels", 8, 1, -1.5f, 5);
		Gun(enemies[5], barrel, 120, false).transform.localRotation = Quaternion.Euler(0, 0, 180);
		E(6, "TrashCrazy Taran", 15, 1.5f, -9, 6, 5);
		E(7, "Trash Black Down", 10, 1, -1.5f, 4);
		enemies[7].AddComponent<setpos>().trash = enemies[7].GetComponent<Rigidbody2D>();
		var hard = E(8, "Hard Trash Black", 30, 2, -3, 15);
		hard.hardtimer = 1500;
		O("Block", enemies[8]);
		E(9, "Trash Black Bike", 3, 0.5f, -1, 2).oneshoot = true;
		var tankShell = Shot("EnemyBull Shell dontdestroy", -5, 2.5f, true);
		var tankBull = Shot("EnemyBull", -6, 0.7f, true);

		// The player's car, facing +x.
		var car = S("car" + PlayerPrefs.GetInt("car", 1));
		car.name = "Car";
		car.transform.position = new Vector3(-2.5f, 0, 0);
		car.transform.rotation = Quaternion.Euler(0, 0, -90);
		car.transform.localScale = new Vector3(0.35f, 0.35f, 1);
		Body(car, 1, 5);
		// 1.1 long and 0.84 wide in the world: at y 1.1, the band's edge, it scrapes the roadside.
		Box(car, 1.1f / 0.35f, 0.84f / 0.35f, false);
		car.AddComponent<Car>();
		var cs = car.AddComponent<CarShoot>();
		var cb = car.AddComponent<CarBonus>();
		cb.soundPatroni = new AudioClip { name = "soundPatroni" }; cb.soundHP = new AudioClip { name = "soundHP" };
		var sp = car.AddComponent<Sposobnosti>();
		var sk = car.AddComponent<Sparks>();
		sk.sparkR = S("sparkR", car, false); sk.sparkR.transform.localPosition = new Vector3(1.3f, 0, 0);
		sk.sparkL = S("sparkL", car, false); sk.sparkL.transform.localPosition = new Vector3(-1.3f, 0, 0);
		S("wheel", car).AddComponent<wheel>().transform.localPosition = new Vector3(0, 1.5f, 0);
		cs.spawner = O("spawner", car).transform;
		cs.spawner.localPosition = new Vector3(0.8f, 2.4f, 0);
		cs.marker = S("marker", car, false);
		foreach (var b in new[] { "bullet", "bullet2", "bullet3", "bullet4" })
		{
			string n = "Bullet" + (b == "bullet" ? "" : b == "bullet2" ? " Shotgun" : b == "bullet3" ? " Small" : " Grizzly");
			F(cs, b, Shot(n, 8, 0.8f));
			F(cs, b + "_Gold", Shot(n + " Gold", 8, 0.8f));
		}
		cs.bulletHeavy = Shot("Bullet Heavy", 10, 0.65f);
		cs.rocket = Shot("Rocket", 5, 1.3f);
		var rocketUp = Shot("Rocket", -5, 1.3f, true);
		GameObject Flame(string n)
		{
			var g = A(n);
			var f = g.AddComponent<fire>();
			f.trash = Body(g, 0.1f, 3);
			f.startForce1 = 15; f.startForce2 = 25;
			Box(g, 0.3f, 0.3f, true);
			g.AddComponent<Delete>().timer = 0.7f;
			return g;
		}
		var flame = Flame("Fire");
		var dragon = Flame("Dragon Fire");
		cs.bulletFire = dragon;

		// Abilities (Sposobnosti): what they throw, and the car's own devices, off until used.
		GameObject Thrown(string n, float min, float max)
		{
			var g = A(n);
			var rb = Body(g, 1, 2);
			Box(g, 0.3f, 0.3f, true);
			OnRoad(g);
			g.GetComponent<Delete>().timer = 8;
			if (n.StartsWith("Spike")) { var s = g.AddComponent<Spike>(); s.body = rb; s.launchingMin = min; s.launchingMax = max; s.dzink = dzink; s.en_script = hard; }
			else { var m = g.AddComponent<Mine>(); m.body = rb; m.launchingMin = min; m.launchingMax = max; m.exp = exp; m.boom = boom; m.en_script = hard; }
			return g;
		}
		sp.spike = Thrown("Spike", 20, 60); sp.spike2 = Thrown("Spike2", 40, 90);
		sp.mine = Thrown("Mine", 30, 80); sp.mine2 = Thrown("Mine2", 60, 120);
		sp.rocket = rocketUp;
		var ballon = A("Ballon");
		var bl = ballon.AddComponent<Ballon>();
		bl.body = Body(ballon, 0.5f, 1);
		bl.exp = exp; bl.boom = boom; bl.en_script = hard;
		Box(ballon, 0.4f, 0.4f, false);
		var shell = Shot("Shell", -9, 0.7f, true);
		GameObject Device(string n, float y, bool on = false)
		{
			var g = S(n, car, on);
			g.transform.localPosition = new Vector3(0, y, 0);
			F(sp, n, g);
			return g;
		}
		foreach (var (n, what, dpm) in new[] { ("ballonspawner", ballon, 20f), ("cannonspawner", shell, 6f), ("rocketspawner", rocketUp, 5f) })
		{
			var s = Device(n, 2).AddComponent<EnemyBarrelSpawner>();
			s.barrel = what.transform; s.DPM = dpm; s.rocket = what == rocketUp; s.shoot = what == shell;
		}
		foreach (var (n, f, up, dpm) in new[] { ("firespawner", flame, false, 2f), ("firespawnerHorn", flame, true, 4f),
			("firespawnerHornVfast", flame, true, 2f), ("firespawnerHR", dragon, true, 2f) })
		{
			var s = Device(n, up ? 1.6f : -1.6f).AddComponent<firespawner>();
			s.fire = f.transform; s.up = up; s.down = !up; s.DPM = dpm;
		}
		Device("Pyl", -1.8f, true);
		Device("laser", 8);
		foreach (var n in new[] { "turrelKD1", "turrelKD2", "turrel2KD" }) Device(n, 0);
		var tb = Shot("Turrel Bullet", 8, 0.8f);
		var tg = Shot("Turrel Bullet Gold", 8, 0.8f);
		foreach (var n in new[] { "turrel", "turrel2" })
		{
			var t = Device(n, 0).AddComponent<Turrel>();
			t.Car = car.transform; t.Cam = cam; t.bullet = tb; t.bulletGold = tg;
		}
		// Side guns: one for the bearings ahead-left (-90..0), one for ahead-right (-180..-90); the
		// loopholes, "two machine guns behind", for behind-left (0..90) and behind-right (90..180).
		foreach (var n in new[] { "Doorguns", "loopholes" })
		{
			var d = Device(n, 0);
			for (int i = 0; i < 2; i++)
			{
				var t = S(n + (i == 0 ? "L" : "R"), d).AddComponent<TurretLimitedAngles>();
				t.transform.localPosition = new Vector3(i == 0 ? -1.2f : 1.2f, 0, 0);
				t.angleMin = i == 0 ? -90 : -180; t.angleMax = i == 0 ? 0 : -90;
				if (n == "loopholes") { t.angleMin = i == 0 ? 0 : 90; t.angleMax = t.angleMin + 90; }
				t.bullet = tb; t.kd = 0.2f; t.dist = 5;
				t.spawner = O("spawner", t.gameObject).transform;
				t.spawner.localPosition = new Vector3(1, 0, 0);
			}
		}
		var saws = Device("SawsHorn", 0);
		for (int i = 0; i < 2; i++)
		{
			var s = S("Saw", saws).AddComponent<Saw>();
			s.tag = "Saw";
			Box(s.gameObject, 0.4f, 0.4f, true);
			s.go = O("saw" + (i == 0 ? "L" : "R"), car);
			s.go.transform.localPosition = new Vector3(i == 0 ? -1.5f : 1.5f, 1, 0);
			s.sparks = S("sawSparks", s.gameObject, false);
		}

		// The run's bars and buttons, kept 2.52 ahead of "Camera" (y_creplenie).
		var ui = O("Interface");
		ui.AddComponent<y_creplenie>();
		var hp = S("HPBar", ui).AddComponent<HPBar>();
		hp.sprite1 = hp.GetComponent<SpriteRenderer>();
		hp.sprite2 = S("hpIcon", ui).GetComponent<SpriteRenderer>();
		hp.statik = S("HPBarFon", ui);
		hp.meleeBar = S("meleeBar", ui).transform;
		foreach (var n in new[] { "arrowup", "hpbonus", "Krazhpbonus", "reginfo" }) F(hp, n, S(n, ui, false));
		hp.reginbutton = S("reginbutton", ui).GetComponent<SpriteRenderer>();
		var ab = S("AmmoBar", ui).AddComponent<AmmoBar>();
		ab.sprite = ab.GetComponent<SpriteRenderer>();
		ab.dpm = S("dpm", ab.gameObject, false);
		cs.statik = S("AmmoFon", ui);
		var sb = O("ScoreBar", ui).AddComponent<ScoreBar>();
		sb.sprite = S("score", sb.gameObject).transform;
		sb.fon = S("scorefon", sb.gameObject).transform;
		var ba = O("BonusActivation", ui).AddComponent<BonusActivation>();
		for (int i = 1; i <= 3; i++)
		{
			F(ba, "booster" + i, S("booster" + i, ba.gameObject).GetComponent<SpriteRenderer>());
			F(ba, "boostericon" + i, S("boostericon" + i, ba.gameObject, false));
		}
		ba.locked3 = S("locked3", ba.gameObject);
		// Bottom row by the control layout (Car reads the touches), the pause button, the abilities' bars.
		var bt = O("buttons", ui).AddComponent<buttons>();
		for (int i = 1; i <= 3; i++)
		{
			var row = O("buttons" + i, bt.gameObject, i == 1);
			foreach (var c in i == 1 ? "LABR" : i == 2 ? "LRAB" : "ABLR")
				S(c == 'L' ? "left" : c == 'R' ? "right" : c == 'A' ? "ability1" : "ability2", row);
			F(bt, "buttons" + i, row);
		}
		bt.pause = new Sprite { name = "pause" }; bt.play = new Sprite { name = "play" };
		bt.knopka = O("knopka", bt.gameObject).AddComponent<SpriteRenderer>();
		bt.knopka.sprite = bt.pause;
		var panel = O("Sposobnosti", ui);
		bt.sposobnosti = panel.transform;
		for (int i = 1; i <= 2; i++)
		{
			F(sp, "bar" + i + "use", S("Sposobnost_" + i, panel).transform);
			F(sp, "bar" + i + "otkat", S("otkat" + i, panel).transform);
			F(sp, "ready" + i, S("ready" + i, panel));
		}
		if (!endless)
		{
			var boss = O("Boss", ui).AddComponent<Boss>();
			boss.bar = S("BossBar", boss.gameObject).transform;
		}
		var end = O("EndMenu", ui, false);
		S("restart", end); S("menu", end);
		O("winpauseON").AddComponent<winpauseON>().menu = end;
		O("Slowmo").AddComponent<Slowmo>();
		O("Results").AddComponent<Results>();
		O("AD").AddComponent<AD>();
		Music();

		// Pickups, named as CarBonus reads them.
		var pickups = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			var p = pickups[i] = A(i < 4 ? "Patroni" : i < 8 ? "HP" : "Rockbon");
			Box(p, 0.4f, 0.4f, true);
			OnRoad(p);
			p.AddComponent<bonus_alarm>().alarm = alarm;
		}
		LevelGameplay Gameplay(GameObject g, int enemyT)
		{
			var lg = g.AddComponent<LevelGameplay>();
			lg.Cam = cam; lg.EnemyT = enemyT; lg.BonusT = 450; lg.enemytimer = 100; lg.bonustimer = 250;
			for (int i = 0; i < 10; i++) { F(lg, "Enemy" + (i + 1), enemies[i]); F(lg, "Bonus" + (i + 1), pickups[i]); }
			return lg;
		}
		if (!endless)
		{
			Gameplay(O("LevelGameplay"), 160);
			// The boss comes into view after about 45 s and holds 2.7 ahead of the camera (EnemyDamage's
			// Tank rule); the finish comes 45 s later. It carries no money of its own (Boss pays 100), so
			// it does not count toward the enemies' money that bonus 4's modes weigh.
			Tank(S("Boss Tank"), 120, 0, tankShell, tankBull).transform.position = new Vector3(50, 0, 0);
		}
		else
		{
			// UnlimGameplay's stages: more enemies stage by stage, then a tank.
			var ug = O("UnlimGameplay").AddComponent<UnlimGameplay>();
			for (int i = 1; i <= 5; i++) F(ug, "mode" + i, Gameplay(O("mode" + i, null, i == 1), 240 - 30 * i).gameObject);
			ug.modeTank = Gameplay(O("modeTank", null, false), 200).gameObject;
			Tank(S("Tank", ug.modeTank), 60, 30, tankShell, tankBull).transform.position = new Vector3(10, 0, 0);
			var lo = O("Lotereya", ui).AddComponent<Lotereya>();
			foreach (var n in new[] { "getnew", "p1", "p2", "p3", "p4", "p5", "p6", "money", "regen" })
			{
				var g = S("prize " + n, lo.gameObject, false);
				g.AddComponent<deactivator>().time = 2;
				F(lo, n, g);
			}
		}

		// The road: each segment is made 500 ahead (LevelGenerator) and lives while it travels 16
		// (RoadDestroy), so its roadsides sit 492 back on it, from 8 ahead of the camera to 8 behind.
		var lgen = O("LevelGenerator").AddComponent<LevelGenerator>();
		lgen.Cam = cam;
		string[] props = { "", "bush", "lamp", "stone", "", "tree", "", "post", "bush", "" };
		for (int i = 0; i < 10; i++)
		{
			var r = Host.Asset("Road " + (i + 1));
			roots.Add(r);
			r.AddComponent<RoadDestroy>();
			for (int s = -1; s <= 1; s += 2)
			{
				var side = S("Road", r);
				side.transform.localPosition = new Vector3(-492, 1.7f * s, 0);
				Box(side, 4.6f, 0.4f, false);
			}
			if (props[i] != "") S(props[i], r).transform.localPosition = new Vector3(-492, 2, 0);
			F(lgen, "road" + (i + 1), r.transform);
		}
		// The road already laid up to where LevelGenerator's first segment comes in.
		for (int k = 0; k < 4; k++)
			Object.Instantiate(lgen.road1, new Vector3(500 - 4.48f * k, 0, 0), Quaternion.identity).parent = lgen.transform;

		// The finish comes at the world's 4 a second (Parent): in 90 s, or past the endless stages.
		var fin = S("Finish");
		fin.transform.position = new Vector3(endless ? 1600 : 360, 0, 0);
		fin.AddComponent<Finish>();
		fin.AddComponent<Parent>().finish = true;
		Box(fin, 0.5f, 4, true);

		foreach (var r in roots) Blanks.Fill(r);

		// Digit read-outs (a1).
		foreach (var (n, flag, parent) in new[] { ("money", "mon", ui), ("hpCount", "HP", ui), ("ammoCount", "bullet", ui),
			("bonus4", "bon4", ui), ("bonus5", "bon5", ui), ("levExp", "levExp", end), ("levMon", "levMon", end) })
		{
			var a = O(n, parent).AddComponent<a1>();
			a.mon = false;
			F(a, flag, true);
			Digits(a);
			if (n.StartsWith("bonus")) F(S(n + "fon", a.gameObject).AddComponent<plasticfon>(), flag, true);
		}
	}
}
