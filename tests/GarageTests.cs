using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7-11 and 13: garage, paints and upgrades, stats, bonuses, level map, the menu's read-outs.
public class GarageTests : Play
{
	const string Garage = "tap 0.75 0.95", Paints = "tap 0.75 0.15", Stats = "tap 0.625 0.15", Bar = "tap 0.5 0.846";

	static MainMenu Menu => Find("MainMenu").GetComponent<MainMenu>();
	static string Car(int car) => "tap 0.25 " + new[] { 1, 2, 3, 4, 5, 7, 8, 13 }.ToList().IndexOf(car) switch
	{ 0 => "0.203", 1 => "0.289", 2 => "0.374", 3 => "0.460", 4 => "0.546", 5 => "0.632", 6 => "0.717", _ => "0.803" };

	static void Start(params (string key, int value)[] saved)
	{
		foreach (var (k, v) in saved) PlayerPrefs.SetInt(k, v);
		Host.Load(0);
		Type("wait 2");
	}

	// Job 7: a locked car is shown with its lock, is saved as chosen, and cannot leave the garage.
	[Fact]
	public void LockedCarIsShownButCannotGoToTheLevelMap()
	{
		Start();
		Type(Garage, "wait 30", Car(2), "wait 2");
		Assert.True(Shown("car2") && Shown("art2") && Shown("Lock"));
		Assert.False(Shown("car1") || Shown("art1"));
		Type(Garage, "wait 2");
		Assert.Equal(-4f, Menu.poz);
		Assert.True(Find("CarAlert").GetComponent<SpriteRenderer>().color.r > 0.9f);
		Assert.Equal((2, 1), (PlayerPrefs.GetInt("car"), PlayerPrefs.GetInt("LockedCar")));
		Type(Car(1), "wait 2", Garage, "wait 2");
		Assert.Equal(-8f, Menu.poz);
		Assert.False(Shown("Lock"));
	}

	// Job 7: each car's unlock rule: cars 2-5 by their level goal (exactly 1), 7 and 8 by experience, 13 by its purchase.
	[Theory]
	[InlineData(2, "lev5", 1, 0)]
	[InlineData(3, "lev10", 2, 1)]
	[InlineData(5, "lev20", 1, 0)]
	[InlineData(7, "ivexp", 19999, 1)]
	[InlineData(7, "ivexp", 20000, 0)]
	[InlineData(8, "hotexp", 25000, 0)]
	[InlineData(13, "colbuy", 1, 0)]
	public void EachCarUnlocksByItsOwnRule(int car, string key, int value, int locked)
	{
		Start((key, value));
		Type(Garage, Car(car), "wait 2");
		Assert.Equal(locked, PlayerPrefs.GetInt("LockedCar"));
	}

	// Job 7: car 13 is bought for 500 batteries; with fewer nothing is taken.
	[Theory]
	[InlineData(500, 1)]
	[InlineData(499, 0)]
	public void Car13IsBoughtFor500Batteries(int battery, int bought)
	{
		Start(("battery", battery));
		Type(Garage, Car(13), "wait 2");
		Assert.True(Shown("BuyCar") && Shown("CarLocked13"));
		Type("tap 0.75 0.759", "wait 2");
		Assert.Equal(bought, PlayerPrefs.GetInt("colbuy"));
		Assert.Equal(battery - 500 * bought, PlayerPrefs.GetInt("battery", battery));
		Assert.Equal(500 * bought, PlayerPrefs.GetInt("batteryConsumption"));
		Assert.Equal(bought == 0, Shown("BuyCar") || Shown("Lock"));
	}

	// Job 8: a paint is bought once for money, shown on the car, and later chosen again for free.
	[Fact]
	public void PaintIsBoughtThenSelectedAgain()
	{
		Start(("money", 1000));
		Type(Garage, Paints, "wait 2", "tap 0.3875 0.52", "wait 2");
		Assert.True(Shown("Buy"));
		Assert.Equal("100", Digits("price"));
		Type(Bar, "wait 2");
		Assert.Equal((900, 1, 1), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("IvPaint1"), PlayerPrefs.GetInt("IvPaint")));
		Assert.True(Shown("paint1") && !Shown("paint0") && !Shown("slot1"));
		Type("tap 0.1625 0.52", "wait 2");
		Assert.True(Shown("paint0") && !Shown("paint1"));
		Type("tap 0.3875 0.52", "wait 2");
		Assert.Equal((900, 1), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("IvPaint")));
		Assert.True(Shown("paint1") && !Shown("BuyPaint"));
	}

	// Job 8: a paint not yet won is unavailable, and one that costs more than there is stays unbought.
	[Fact]
	public void UnavailableOrUnaffordablePaintIsNotBought()
	{
		Start(("money", 99));
		Type(Garage, Paints, "wait 2", "tap 0.6125 0.52", "wait 2");
		Assert.True(Shown("Unavailable") && !Shown("BuyPaint"));
		Type("tap 0.3875 0.52", "wait 2", Bar, "wait 2");
		Assert.True(Shown("Buy") && Shown("paint0"));
		Assert.Equal((99, 0), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("IvPaint1")));
	}

	// Job 8: an upgrade needs both its price and the car's experience; once bought it is removed and fitted again for free.
	[Theory]
	[InlineData(300, 150, true)]
	[InlineData(300, 149, false)]
	[InlineData(299, 150, false)]
	public void UpgradeNeedsMoneyAndExperienceThenTogglesFree(int money, int ivexp, bool bought)
	{
		Start(("money", money), ("ivexp", ivexp));
		Type(Garage, Paints, "wait 2", "tap 0.1625 0.72", "wait 2");
		Assert.Equal("300", Digits("price"));
		Assert.Equal("150", Digits("priceExp"));
		Type(Bar, "wait 2");
		Assert.Equal(bought ? 2 : -1, PlayerPrefs.GetInt("IvBK", -1));
		Assert.Equal(bought ? 0 : money, PlayerPrefs.GetInt("money"));
		if (!bought) { Assert.True(Shown("Buy")); return; }
		Assert.True(Shown("Remove") && !Shown("slot8"));
		Type(Bar, "wait 2");
		Assert.True(Shown("Select") && Shown("slot8"));
		Assert.Equal(1, PlayerPrefs.GetInt("IvBK"));
		Type(Bar, "wait 2");
		Assert.Equal((2, 0), (PlayerPrefs.GetInt("IvBK"), PlayerPrefs.GetInt("money")));
	}

	// Job 8: car 4's two ammunition belts exclude each other.
	[Fact]
	public void FittingOneBeltRemovesTheOther()
	{
		Start(("lev15", 1), ("BugMiniLenta", 2), ("BugMaxLenta", 1));
		Type(Garage, Car(4), "wait 2", Paints, "wait 2", "tap 0.3875 0.72", "wait 2", Bar, "wait 2");
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("BugMiniLenta"), PlayerPrefs.GetInt("BugMaxLenta")));
	}

	// Job 9: free levels are spent on a stat, one a tap, until none is left.
	[Fact]
	public void StatIsImprovedWhileTheCarHasFreeLevels()
	{
		Start(("ivexp", 400));
		Type(Garage, Paints, Stats, "wait 2", "tap 0.5 0.39", "wait 2");
		Assert.True(Shown("Improve"));
		Assert.Equal("Health points +0", Find("TextName").GetComponent<UnityEngine.UI.Text>().text);
		Type(Bar, "wait 2", Bar, "wait 2", Bar, "wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt("ivStat3"));
		Assert.False(Shown("Improve"));
		Assert.Equal("Health points +2", Find("TextName").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("2", Digits("curStat3"));
		Assert.Equal("0", Digits("curLvlAvail"));
		Assert.Equal(74.30387f * 2 / 30, Find("tthBar3").transform.localScale.x, 3);
	}

	// Job 9: each stat stops at its cap: 60, 30, 30, 50 and 50 levels.
	[Theory]
	[InlineData(1, 60)]
	[InlineData(2, 30)]
	[InlineData(3, 30)]
	[InlineData(4, 50)]
	[InlineData(5, 50)]
	public void StatStopsAtItsCap(int stat, int cap)
	{
		Start(("ivexp", 100000), ("ivStat" + stat, cap - 1));
		string row = FormattableString.Invariant($"tap 0.5 {0.21 + 0.06 * stat}");
		Type(Garage, Paints, Stats, "wait 2", row, "wait 2", Bar, "wait 2", Bar, "wait 2");
		Assert.Equal(cap, PlayerPrefs.GetInt("ivStat" + stat));
		Assert.False(Shown("Improve"));
	}

	// Job 9: a reset zeroes the car's stats for 30 batteries; with fewer it is not offered.
	[Theory]
	[InlineData(30, true)]
	[InlineData(29, false)]
	public void ResetCosts30Batteries(int battery, bool offered)
	{
		Start(("ivexp", 400), ("ivStat1", 1), ("ivStat4", 1), ("battery", battery));
		Type(Garage, Paints, Stats, "wait 2", "tap 0.195 0.68", "wait 2");
		Assert.Equal(offered, Shown("Reset"));
		Type(Bar, "wait 2");
		Assert.Equal(offered ? (0, 0, 0) : (1, 1, battery), (PlayerPrefs.GetInt("ivStat1", 1), PlayerPrefs.GetInt("ivStat4", 1), PlayerPrefs.GetInt("battery", battery)));
		Assert.Equal(offered ? 30 : 0, PlayerPrefs.GetInt("batteryConsumption"));
		Assert.Equal(offered ? "2" : "0", Digits("curLvlAvail"));
	}

	// Job 10: bonus 1 costs 5 batteries and gives 3; a second one without batteries is refused.
	[Fact]
	public void BonusIsBoughtWithBatteries()
	{
		Start();
		Type(Garage, Garage, Paints, "wait 2", "tap 0.2 0.365", "wait 2");
		Assert.True(Shown("buyBonusC"));
		Assert.Equal("5", Digits("bonusPrice"));
		Type(Bar, "wait 2", Bar, "wait 2");
		Assert.Equal((3, 0, 5), (PlayerPrefs.GetInt("bonus1"), PlayerPrefs.GetInt("battery"), PlayerPrefs.GetInt("batteryConsumption")));
		Assert.Equal("3", Digits("bonus1"));
	}

	// Job 10: bonuses 4-6 cost money and give 500, 50 and 10; without the price nothing is bought.
	[Theory]
	[InlineData("0.2", 4, 200, 500)]
	[InlineData("0.5", 5, 450, 50)]
	[InlineData("0.8", 6, 100, 10)]
	[InlineData("0.5", 5, 449, 0)]
	public void MoneyBonusGivesItsAmount(string x, int bonus, int money, int gets)
	{
		Start(("money", money));
		Type(Garage, Garage, Paints, "wait 2", "tap " + x + " 0.53", "wait 2", Bar, "wait 2");
		Assert.True(Shown("buyBonusM"));
		Assert.Equal(gets, PlayerPrefs.GetInt("bonus" + bonus));
		Assert.Equal(gets > 0 ? 0 : money, PlayerPrefs.GetInt("money"));
	}

	// Job 10: the mode arrows walk each ladder (bonus 4: 1000-9-4-1, bonus 5: 0-50-80-100, bonus 6: 0-1) and stop at its ends.
	[Theory]
	[InlineData("0.2", 4, "LLLL", 1000, "off")]
	[InlineData("0.2", 4, "LLR", 4, "active if there are several enemies")]
	[InlineData("0.2", 4, "R", 1, "active if there are enemies")]
	[InlineData("0.5", 5, "LLLL", 0, "off")]
	[InlineData("0.5", 5, "LLRR", 100, "active if hp is below 100%")]
	[InlineData("0.5", 5, "L", 80, "active if hp is below 80%")]
	[InlineData("0.8", 6, "LL", 0, "off")]
	[InlineData("0.8", 6, "LRR", 1, "on")]
	public void ModeArrowsWalkTheLadder(string x, int bonus, string presses, int mode, string text)
	{
		Start();
		Type(Garage, Garage, Paints, "wait 2", "tap " + x + " 0.53", "wait 2");
		foreach (var p in presses) Type(p == 'L' ? "tap 0.075 0.69" : "tap 0.925 0.69", "wait 2");
		Assert.Equal(mode, PlayerPrefs.GetInt("bon" + bonus + "mode"));
		Assert.Equal(text, Find("TextBonus").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(text != "off", Shown("LbonArrow"));
	}

	// Job 11: only an unlocked level can be chosen; starting loads it and takes the car's fuel.
	[Theory]
	[InlineData(1, 2, "Level 1")]
	[InlineData(3, 3, "Level 3")]
	public void StartingALevelTakesFuel(int unlocked, int tapped, string scene)
	{
		Start(("levlok", unlocked));
		Type(Garage, Garage, "wait 2", LevelTap(1), LevelTap(tapped), "wait 2", Garage);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(300 - 36, PlayerPrefs.GetInt("petrol"));
	}

	// Job 11: levels 5, 10, 15 and 20 lend their car (fuel free) until their goal is reached.
	[Theory]
	[InlineData(5, "lev5", 0, 2)]
	[InlineData(10, "lev10", 0, 3)]
	[InlineData(15, "lev15", 0, 4)]
	[InlineData(20, "lev20", 0, 5)]
	[InlineData(5, "lev5", 1, 1)]
	public void GoalLevelLendsItsCar(int level, string goal, int done, int car)
	{
		Start(("levlok", 20), (goal, done));
		Type(Garage, Garage, "wait 2", LevelTap(level), "wait 2", Garage);
		Assert.Equal("Level " + level, Application.loadedLevelName);
		Assert.Equal((car, car == 1 ? 0 : 1, 300), (PlayerPrefs.GetInt("car", 1), PlayerPrefs.GetInt("last"), PlayerPrefs.GetInt("petrol")));
		Assert.Equal("car" + car, Find("Car").GetComponent<SpriteRenderer>().sprite.name);
	}

	// Job 11: endless mode loads one of its four scenes.
	[Fact]
	public void EndlessModePicksOneOfFourScenes()
	{
		Start();
		Type(Garage, Garage, "wait 2", "tap 0.5 0.76", "wait 2", Garage);
		Assert.Contains(Application.loadedLevelName, new[] { "Level", "Level desert", "Level winter", "Level junk yard" });
		Assert.Equal(300 - 36, PlayerPrefs.GetInt("petrol"));
	}

	// Job 13: the counters, bars, icons and language switchers show the saved state.
	[Fact]
	public void ReadoutsShowTheSavedState()
	{
		Start(("money", 1234), ("battery", 56), ("ivexp", 10000), ("ivStat1", 30), ("rus", 1));
		Assert.Equal(("1234", "56", "100", "12"), (Digits("money"), Digits("battery"), Digits("petrol"), Digits("curPetrol")));
		Assert.Equal(("30", "30", "0"), (Digits("curLvl"), Digits("curStat1"), Digits("curLvlAvail")));
		Assert.Equal(74.30387f / 2, Find("tthBar1").transform.localScale.x, 3);
		Assert.Equal(new Color(0, 1, 0), Find("petrolIcon").GetComponent<SpriteRenderer>().color);
		Assert.True(Shown("rus") && Shown("langRus") && Shown("car1") && Shown("paint0") && Shown("CarLocked13") && Shown("lockCar7"));
		Assert.False(Shown("eng") || Shown("langEng") || Shown("Lock") || Shown("lockCar2"));
	}

	// Job 13: the fuel icon: green when full, red below the car's need, yellow under 50, else yellow-green.
	[Theory]
	[InlineData(300, 0, 1, 0)]
	[InlineData(30, 1, 0.2f, 0.2f)]
	[InlineData(45, 1, 1, 0)]
	[InlineData(50, 0.5f, 1, 0)]
	public void FuelIconColourFollowsTheFuel(int petrol, float r, float g, float b)
	{
		var now = DateTime.Now;
		Start(("petrol", petrol), ("LastTimeDay", now.DayOfYear), ("LastTimeHours", now.Hour), ("LastTimeMinutes", now.Minute));
		Assert.Equal(new Color(r, g, b), Find("petrolIcon").GetComponent<SpriteRenderer>().color);
	}

	// Job 13: the menu's turret fires the shown car's volley (car 3: five bullets fanned 0, ±4, ±7).
	[Fact]
	public void MenuTurretFiresTheShownCarsVolley()
	{
		Start();
		Type(Garage, Car(3), "wait 40");
		var angles = Host.Objects.Where(g => g.name == "bullet(Clone)").Select(g => Mathf.Round(g.transform.eulerAngles.z)).ToList();
		Assert.Equal(0, angles.Count % 5);
		Assert.Equal(new float[] { 0, 4, 7, 353, 356 }, angles.Distinct().OrderBy(a => a));
	}

	// Job 13: a car change fades the garage in again, then FADE flickers between 40 and 100.
	[Fact]
	public void GarageFadesInThenFlickers()
	{
		Start();
		Type("wait 180");
		var sprite = Find("FADE").GetComponent<SpriteRenderer>();
		Assert.InRange(sprite.color.a, 0.4f, 1f);
		Type(Garage, Car(2), "wait 1");
		Assert.Equal(0, sprite.color.a);
		Type("wait 120");
		var seen = Enumerable.Range(0, 120).Select(_ => { Type("wait 1"); return sprite.color.a; }).ToList();
		Assert.All(seen, a => Assert.InRange(a, 0.4f, 1f));
		Assert.True(seen.Min() < 0.8f);
	}

	// Job 13: a swipe pushes the menu's backdrop aside and its spring brings it back.
	[Fact]
	public void SwipePushesTheBackdropWhichSpringsBack()
	{
		Start();
		var blue = Find("blue").transform;
		Type("swipe 0 -600");
		Assert.True(blue.position.x > 0.02f);
		Type("wait 600");
		Assert.InRange(blue.position.x, -0.005f, 0.005f);
	}
}
