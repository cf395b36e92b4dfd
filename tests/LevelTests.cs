using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The level jobs (driving, shooting, enemies, pickups and health, abilities) through the level
/// scene as the example builds it. Layout 1 buttons (y 0.92): left 0.1, ability 1 0.375,
/// ability 2 0.625, right 0.9; pause (0.92, 0.04).
/// </summary>
public class LevelTests : Play
{
	// A run as the menu starts it: the menu's Start reads the saved values, then the level loads.
	static void Level(int index, int car, params (string key, int value)[] saved)
	{
		PlayerPrefs.SetInt("car", car);
		foreach (var (k, v) in saved) PlayerPrefs.SetInt(k, v);
		Random.InitState(1);
		Host.Load(0);
		Type("wait 1");
		Host.Load(index);
		Type("wait 10");
	}

	static LevelGameplay Spawner => (Find("LevelGameplay") ?? Find("mode1")).GetComponent<LevelGameplay>();
	static GameObject Player => Find("Car");

	// A copy of a scene template, headed as LevelGameplay heads its copies.
	static GameObject Put(GameObject template, float x, float y) =>
		Object.Instantiate(template, new Vector3(x, y, 0), Quaternion.Inverse(template.transform.rotation));

	static int Count(string name) => Host.Objects.Count(g => g.name == name);
	static float Length(string name) => Find(name).transform.localScale.x;

	// Steering moves the car, by the control layout; the road's edge stops it.
	[Theory]
	[InlineData(1, "0.1", "0.9")]
	[InlineData(2, "0.1", "0.375")]
	[InlineData(3, "0.625", "0.9")]
	public void SteeringMovesTheCarAcrossTheRoadByTheLayout(int layout, string left, string right)
	{
		Level(1, 1, ("buttons", layout));
		Type($"hold {left} 0.92 30");
		Assert.InRange(Player.transform.position.y, 0.6f, 1.1f);
		Assert.True(Find("wheel").transform.eulerAngles.z > 280);
		Type($"hold {left} 0.92 60");
		Assert.Equal(1.1f, Player.transform.position.y, 3);
		Type($"hold {right} 0.92 60");
		Assert.True(Player.transform.position.y < -0.5f);
	}

	// A run starts, stops on pause (the world, the gun and the steering stand still, the
	// button shows play) and goes on at the second tap.
	[Fact]
	public void ARunStopsOnPauseAndGoesOnAtTheSecondTap()
	{
		Level(1, 1);
		Assert.Contains("knopka: pause", Type("screen"));
		float finish = Find("Finish").transform.position.x;
		Type("wait 30");
		Assert.True(Find("Finish").transform.position.x < finish - 1.5f);
		Type("tap 0.92 0.04");
		Assert.Contains("knopka: play", Type("screen"));
		finish = Find("Finish").transform.position.x;
		int rounds = CarShoot.currentBK;
		Type("wait 60", "hold 0.1 0.92 30");
		Assert.Equal(finish, Find("Finish").transform.position.x);
		Assert.Equal(rounds, CarShoot.currentBK);
		Assert.Equal(0, Player.transform.position.y);
		Type("tap 0.92 0.04", "wait 30");
		Assert.Contains("knopka: pause", Type("screen"));
		Assert.True(Find("Finish").transform.position.x < finish - 1.5f);
		Assert.True(CarShoot.currentBK < rounds);
	}

	// Shooting: car 3's five-round volleys, gold while bonus4 lasts (saved), then plain; the ammo
	// bar and its counter follow the magazine.
	[Fact]
	public void TheShotgunSpendsGoldRoundsFirstThenPlainOnesFromItsMagazine()
	{
		Level(1, 3, ("bonus4", 5));
		Put(Spawner.Enemy1, 5, 0);   // money 3, above the first mode
		int rounds = CarShoot.currentBK;
		Assert.True(Until(() => Count("Bullet Shotgun Gold(Clone)") == 5, 60));
		Assert.Equal(0, PlayerPrefs.GetInt("bonus4"));
		Assert.True(Until(() => CarShoot.currentBK == rounds - 10, 60));
		Assert.True(Count("Bullet Shotgun(Clone)") >= 5);
		Assert.Equal(0.2f * (rounds - 10), Length("AmmoBar"), 3);
		Assert.Equal(0.2f * 220, Length("AmmoFon"), 3);
	}

	// Gold rounds go only while the live enemies' money is above bonus4's mode (1000 is off).
	[Theory]
	[InlineData(1, true)]
	[InlineData(4, false)]
	[InlineData(1000, false)]
	public void GoldRoundsFollowTheModeAgainstTheEnemiesMoney(int mode, bool gold)
	{
		Level(21, 1, ("bonus4", 50), ("bon4mode", mode));
		Put(Spawner.Enemy1, 5, 0);   // money 3
		Type("wait 30");
		Assert.Equal(gold, Host.Objects.Any(g => g.name == "Bullet Gold(Clone)"));
		Assert.Equal(gold, PlayerPrefs.GetInt("bonus4", 50) < 50);
	}

	// A volley needs its whole count of rounds: car 3 with 4 left never fires again.
	[Theory]
	[InlineData(1, 3, 0)]
	[InlineData(3, 5, 0)]
	[InlineData(3, 4, 4)]
	public void AVolleyNeedsAllItsRounds(int car, int left, int after)
	{
		Level(1, car);
		CarShoot.currentBK = left;
		Type("wait 120");
		Assert.Equal(after, CarShoot.currentBK);
	}

	// An ammo or rocket box lengthens the ammo bar up to the magazine and flashes it;
	// the rocket box turns the shots into rockets for a while.
	[Theory]
	[InlineData(0, false)]
	[InlineData(8, true)]
	public void AnAmmoBoxLengthensTheAmmoBarAndFlashesIt(int box, bool rockets)
	{
		Level(1, 1);
		Type("wait 60");
		var bar = Find("AmmoBar");
		var white = bar.GetComponent<SpriteRenderer>().color;
		float before = Length("AmmoBar");
		Put(box == 0 ? Spawner.Bonus1 : Spawner.Bonus9, Player.transform.position.x, 0);
		Type("wait 2");
		Assert.True(Length("AmmoBar") > before);
		Assert.Equal(0.2f * 200, Length("AmmoBar"), 0);
		Assert.NotEqual(white, bar.GetComponent<SpriteRenderer>().color);
		Type("wait 30");
		Assert.Equal(rockets, Host.Objects.Any(g => g.name == "Rocket(Clone)"));
		Type("wait 90");
		Assert.Equal(white, bar.GetComponent<SpriteRenderer>().color);
	}

	// Enemies: one shot down pays its money and experience to the driven car (saved), leaves a
	// wreck, and counts towards the score in the endless scenes only.
	[Theory]
	[InlineData(1, 0)]
	[InlineData(21, 2)]
	public void AnEnemyShotDownPaysMoneyExperienceAndScore(int scene, int score)
	{
		Level(scene, 2);
		var bike = Put(Spawner.Enemy10, 1.5f, Player.transform.position.y - 0.3f);   // 3 HP, money 2
		Assert.True(Until(() => !Host.Objects.Contains(bike), 90));
		Assert.Equal(2, PlayerPrefs.GetInt("money"));
		Assert.Equal(2, PlayerPrefs.GetInt("hotexp"));
		Assert.Equal(0, PlayerPrefs.GetInt("ivexp"));
		Assert.Equal(score, PlayerPrefs.GetInt("score"));
		Assert.True(Shown("trup(Clone)"));
	}

	// An armoured enemy ("Block") takes no harm from plain rounds, only from gold ones.
	[Theory]
	[InlineData(0, false)]
	[InlineData(50, true)]
	public void AnArmouredEnemyShrugsOffPlainRounds(int gold, bool hurt)
	{
		Level(1, 1, ("bonus4", gold));
		var hard = Put(Spawner.Enemy9, 1.5f, Player.transform.position.y - 0.3f).GetComponent<EnemyDamage>();
		Type("wait 60");
		Assert.True(Count("sparks(Clone)") > 0);
		Assert.Equal(hurt, hard.HP < 30);
	}

	// Each car's abilities: what they make (or the device they switch on) hurts an enemy (Gnida,
	// 6 HP) placed where it goes, before the enemy could reach the car.
	[Theory]
	[InlineData(1, "0.625", "Spike(Clone)", -3.7f, 0)]
	[InlineData(2, "0.375", "firespawner", -3.7f, 0.2f)]
	[InlineData(2, "0.625", "Ballon(Clone)", 2, 0.5f)]
	[InlineData(3, "0.375", "Rocket(Clone)", 2, 0)]
	[InlineData(3, "0.625", "Mine(Clone)", -3.7f, -0.3f)]
	[InlineData(5, "0.375", "Shell(Clone)", 2, 0)]
	[InlineData(7, "0.625", "Fire(Clone)", -0.8f, 0)]
	[InlineData(8, "0.375", "Dragon Fire(Clone)", -0.8f, 0)]
	[InlineData(8, "0.625", "explite(Clone)", 2, 1)]
	public void EachAbilityHurtsAnEnemyInItsReach(int car, string button, string made, float x, float y)
	{
		Level(5, car);   // level 5 starts with an empty magazine: the gun stays quiet
		var enemy = Put(Spawner.Enemy5, x, y).GetComponent<EnemyDamage>();
		var seen = new System.Collections.Generic.HashSet<string>();
		Type($"tap {button} 0.92");
		Assert.True(Until(() => { seen.UnionWith(Host.Objects.Where(g => g.activeInHierarchy).Select(g => g.name)); return enemy.HP < 6; }, 100));
		Assert.Contains(made, seen);
	}

	// Car 2's flames leave their spawner along its heading, turned as the spawner is.
	[Fact]
	public void FlamesLeaveAlongTheSpawnersHeading()
	{
		Level(5, 2);
		Find("firespawner").transform.rotation = Quaternion.Euler(0, 0, 30);
		Type("tap 0.375 0.92");
		Assert.True(Until(() => Count("Fire(Clone)") > 0, 60));
		Assert.Equal(120, Find("Fire(Clone)").transform.eulerAngles.z, 1);
	}

	// A scrape on one side shows that side's spark while it lasts.
	[Theory]
	[InlineData("0.1", "sparkL", "sparkR")]
	[InlineData("0.9", "sparkR", "sparkL")]
	public void AScrapeOnOneSideShowsThatSidesSpark(string x, string shown, string hidden)
	{
		Level(1, 1);
		Type($"hold {x} 0.92 60");
		Assert.True(Shown(shown));
		Assert.False(Shown(hidden));
		Type($"hold {(x == "0.1" ? "0.9" : "0.1")} 0.92 20");
		Assert.False(Shown(shown));
	}

	// Enemy shots reaching the car: a bullet takes 1, a tank's shell 10, a quarter less through
	// car 3's or car 13's armour; the health bar flashes red.
	[Theory]
	[InlineData(1, "", false, 1)]
	[InlineData(13, "ColArmor", false, 0.75f)]
	[InlineData(1, "", true, 10)]
	[InlineData(3, "ArmArmor", true, 7.5f)]
	public void EnemyShotsHurtTheCarLessThroughArmour(int car, string armour, bool shell, float loss)
	{
		Level(5, car, armour == "" ? new (string, int)[0] : new[] { (armour, 2) });
		var shot = shell ? Find("TankTower").GetComponent<TankTower>().bullet
			: Spawner.Enemy5.transform.Find("gun").GetComponent<EnemyBarrelSpawner>().barrel.gameObject;
		Object.Instantiate(shot, Player.transform.position, Quaternion.identity);
		Type("wait 2");
		Assert.Equal(100 - loss, Car.currentHP, 3);
		Assert.True(Find("HPBar").GetComponent<SpriteRenderer>().color.r > 0.5f);
	}

	// Pickups: a repair box mends 25 (no more than the car's HP) and flashes the bar green.
	[Fact]
	public void ARepairBoxMendsTheCarUpToItsHP()
	{
		Level(1, 1);
		Car.currentHP = 60;
		Put(Spawner.Bonus5, Player.transform.position.x, 0);
		Type("wait 2");
		Assert.Equal(85, Car.currentHP);
		var screen = Type("screen");
		Assert.Contains("hpCount[1]: 8\nhpCount[2]: 5", screen);
		Assert.Contains("arrowup: arrowup", screen);
		var c = Find("HPBar").GetComponent<SpriteRenderer>().color;
		Assert.True(c.g > c.r);
		Put(Spawner.Bonus6, Player.transform.position.x, 0);
		Type("wait 2");
		Assert.Equal(100, Car.currentHP);
	}

	// bonus5 mends one point every 3 s, for one bonus5 each (saved), while HP is at or below the
	// mode's share (0 off) and any are left.
	[Theory]
	[InlineData(100, 95, 2, true)]
	[InlineData(80, 95, 2, false)]
	[InlineData(80, 70, 2, true)]
	[InlineData(0, 10, 2, false)]
	[InlineData(100, 95, 0, false)]
	public void Bonus5RegeneratesBelowItsMode(int mode, int hp, int count, bool regen)
	{
		Level(5, 1, ("bonus5", count), ("bon5mode", mode));
		Car.currentHP = hp;
		Type("wait 185");
		Assert.Equal(regen ? hp + 1 : hp, Car.currentHP);
		Assert.Equal(regen ? count - 1 : count, PlayerPrefs.GetInt("bonus5"));
		Assert.Equal(regen, Shown("reginfo"));
	}

	// Car 7's regeneration upgrade gives back, a point each 0.5 s, what rams took.
	[Theory]
	[InlineData(2, true)]
	[InlineData(0, false)]
	public void MeleeRegenerationGivesBackWhatRamsTook(int upgrade, bool back)
	{
		Level(5, 7, ("HornRegen", upgrade));
		Put(Spawner.Enemy1, Player.transform.position.x + 0.6f, 0.55f);
		Assert.True(Until(() => Car.currentHP < 100, 30));
		float low = 100;
		for (int i = 0; i < 240; i++) { Host.Frame(); low = Mathf.Min(low, Car.currentHP); }
		Assert.Equal(back, Car.currentHP > low + 1);
	}

	// Abilities: a request starts the ability, which runs its time and then cools down; a tap
	// while it cools down is dropped. Car 13's second ability quickens fire and shows dpm.
	[Fact]
	public void AnAbilityRunsItsTimeThenCoolsDown()
	{
		Level(1, 13);
		Assert.True(Shown("ready2"));
		Type("tap 0.625 0.92", "wait 10");
		Assert.True(Shown("dpm"));
		Assert.True(Length("Sposobnost_2") > 0);
		Assert.True(Until(() => Count("Bullet Shotgun(Clone)") > 0, 60));
		Type("wait 120");
		Assert.False(Shown("dpm"));
		Assert.False(Shown("ready2"));
		float cooling = Length("otkat2");
		Assert.True(cooling > 10);
		Type("tap 0.625 0.92", "wait 10");
		Assert.False(Shown("dpm"));
		Assert.True(Length("otkat2") < cooling);
	}

	// Side guns spend the car's rounds on enemies in their arcs: car 7's door guns ahead, car 13's
	// loopholes behind.
	[Theory]
	[InlineData(7, "HornDoorguns", -1, true)]
	[InlineData(7, "HornDoorguns", -3.8f, false)]
	[InlineData(13, "ColLoopholes", -3.8f, true)]
	[InlineData(13, "ColLoopholes", -1, false)]
	public void SideGunsFireInTheirArcs(int car, string upgrade, float x, bool fire)
	{
		Level(1, car, (upgrade, 2));
		Put(Spawner.Enemy5, x, 1);
		Assert.Equal(fire, Until(() => Count("Turrel Bullet(Clone)") > 0, 20));
	}
}
