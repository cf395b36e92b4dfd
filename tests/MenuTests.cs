using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 1-6 and 12: start-up, menu screens, settings, fuel, battery for an ad, battery packs, Play Games.
public class MenuTests : Play
{
	const string Shop = "tap 0.5 0.06", BuyFuel = "tap 0.5 0.25", AdBattery = "tap 0.5 0.41", Pack100 = "tap 0.5 0.56", SignInOut = "tap 0.42 0.125";

	static string Said => Find("TextOpicanie").GetComponent<Text>().text;
	static (float, float) Cam => (MathF.Round(Find("Main Camera").transform.position.x, 2), MathF.Round(Find("Main Camera").transform.position.y, 2));

	static void Start(params (string key, int value)[] saved)
	{
		foreach (var (k, v) in saved) PlayerPrefs.SetInt(k, v);
		Host.Load(0);
		Type("wait 2");
	}

	// Fuel saved with the time it was saved at, as the menu keeps it.
	static void SaveFuel(int petrol, DateTime at)
	{
		PlayerPrefs.SetInt("petrol", petrol);
		PlayerPrefs.SetInt("LastTimeDay", at.DayOfYear);
		PlayerPrefs.SetInt("LastTimeHours", at.Hour);
		PlayerPrefs.SetInt("LastTimeMinutes", at.Minute);
	}

	[Fact]
	public void LockIconHidesOnceTheLevelIsUnlocked()
	{
		PlayerPrefs.SetInt("levlok", 3);
		Host.AddScene(99, "locks", () =>
		{
			new GameObject("lock 3").AddComponent<CarLocked>().p = 3;
			new GameObject("lock 4").AddComponent<CarLocked>().p = 4;
		});
		Host.Load(99);
		Host.Frame();
		Assert.False(Find("lock 3").activeSelf);
		Assert.True(Find("lock 4").activeSelf);
	}

	// Job 1: the car lent to a bonus level goes back, the car's level comes from its experience, a new day gives bonus1.
	[Fact]
	public void StartHandsBackTheLentCarAndGivesTheDayBonus()
	{
		Start(("last", 1), ("car", 2), ("ivexp", 4500), ("bonus1", 2), ("LastDay", DateTime.Now.DayOfYear % 365 + 1));
		Assert.True(Shown("car1") && !Shown("car2"));
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("car"), PlayerPrefs.GetInt("last")));
		Assert.Equal("18", Digits("curLvl"));
		Assert.Equal(3, PlayerPrefs.GetInt("bonus1"));
		Assert.True(Shown("DayBonus") && !Shown("Arrow"));
	}

	// Job 1: no day bonus on the first launch nor twice on one day.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NoDayBonusOnTheFirstLaunchOrTheSameDay(bool startedToday)
	{
		if (startedToday) PlayerPrefs.SetInt("LastDay", DateTime.Now.DayOfYear);
		Start();
		Assert.Equal("0", Digits("bonus1"));
		Assert.False(Shown("DayBonus"));
		Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("LastDay"));
	}

	// Job 1: CarLvl's bands, each needing more experience a level.
	[Theory]
	[InlineData(1999, "9")]
	[InlineData(2300, "11")]
	[InlineData(5500, "21")]
	[InlineData(10000, "30")]
	[InlineData(31400, "51")]
	[InlineData(102000, "101")]
	[InlineData(350000, "200")]
	[InlineData(357500, "201")]
	public void CarLevelFollowsTheExperienceBands(int exp, string level)
	{
		Start(("ivexp", exp));
		Assert.Equal(level, Digits("curLvl"));
	}

	// Job 2: every screen by its button and by its swipe; a swipe under 12 pixels moves nothing.
	[Fact]
	public void ScreensFollowButtonsAndSwipes()
	{
		Start();
		var route = new (string, float, float)[] {
			("swipe -10 0", 0, 0), ("tap 0.75 0.95", 0, -4.23f), ("swipe 0 -100", 8.5f, -4.23f), ("tap 0.625 0.15", 17, -4.23f),
			("swipe 0 100", 8.5f, -4.23f), ("tap 0.875 0.15", 0, -4.23f), ("swipe -100 0", 0, -8.46f), ("tap 0.75 0.15", 8.5f, -8.46f),
			("swipe 0 100", 0, -8.46f), ("swipe 100 0", 0, -4.23f), ("tap 0.25 0.95", 0, 0), ("swipe 100 0", 0, 4.23f),
			("tap 0.75 0.95", 0, 0), ("swipe 0 -100", 8.5f, 0), ("tap 0.75 0.15", 0, 0) };
		foreach (var (step, x, y) in route)
		{
			Type(step, "wait 20");
			Assert.Equal((x, y), Cam);
		}
	}

	// Job 2: the shop panel opens and closes, and while it is open no screen's button works.
	[Fact]
	public void ShopPanelOpensClosesAndHoldsTheScreen()
	{
		Start();
		Type(Shop, "wait 30", "tap 0.75 0.95", "wait 20");
		Assert.True(Find("Panel").transform.localScale.x > 135 && Shown("closeP") && !Shown("openP"));
		Assert.Equal((0f, 0f), Cam);
		Type("tap 0.10 0.125", "wait 40");
		Assert.True(Find("Panel").transform.localScale.x < 12 && Shown("openP") && !Shown("closeP"));
		Type("tap 0.75 0.95", "wait 20");
		Assert.Equal((0f, -4.23f), Cam);
		Assert.StartsWith("[MainMenu]\ncamera: 0, -4.23\n", Type("screen"));
	}

	// Job 3: language, music, sound, control layout and crash screen are saved and read back at the next start.
	[Fact]
	public void SettingsAreSavedAndReadBackAtTheNextStart()
	{
		Start();
		Type("tap 0.25 0.95", "wait 20", "tap 0.35 0.28", "tap 0.4 0.45", "tap 0.6 0.61", "tap 0.34 0.77", "tap 0.34 0.77", "tap 0.66 0.77", "wait 2");
		Assert.Equal((1, 0.33f, 0.66f, 3, 0), (PlayerPrefs.GetInt("rus"), PlayerPrefs.GetFloat("mus"), PlayerPrefs.GetFloat("sound"), PlayerPrefs.GetInt("buttons"), PlayerPrefs.GetInt("crashscreen")));
		Start();
		Assert.True(Shown("rus") && !Shown("eng") && Shown("langRus"));
		Assert.True(Shown("buttons3") && !Shown("buttons1") && !Shown("buttons2"));
		Assert.Equal(0.33f, Find("music1").GetComponent<AudioSource>().volume);
		Type("tap 0.25 0.95", "wait 2");
		Assert.Equal(5.1f - 2.3f * 0.33f, Find("curMus").transform.localPosition.y, 3);
		Assert.Equal(5.1f - 2.3f * 0.66f, Find("curSound").transform.localPosition.y, 3);
	}

	// Job 3: the device's language counts only until one is chosen; the third layout cycles back to the first.
	[Theory]
	[InlineData(-1, "rus")]
	[InlineData(0, "eng")]
	public void DeviceLanguageCountsUntilOneIsChosen(int saved, string shown)
	{
		Host.Language = SystemLanguage.Russian;
		if (saved >= 0) PlayerPrefs.SetInt("rus", saved);
		Start();
		Assert.True(Shown(shown) && !Shown(shown == "rus" ? "eng" : "rus"));
	}

	[Fact]
	public void ThirdLayoutCyclesBackToTheFirst()
	{
		Start(("buttons", 3));
		Assert.True(Shown("buttons3") && !Shown("buttons1"));
		Type("tap 0.25 0.95", "wait 20", "tap 0.34 0.77", "wait 2");
		Assert.True(Shown("buttons1") && !Shown("buttons3") && !Shown("buttons2"));
		Assert.Equal(1, PlayerPrefs.GetInt("buttons"));
	}

	// Job 4: one battery buys 75 fuel; what goes over MAXpetrol is dropped.
	[Fact]
	public void BatteryBuysSeventyFiveFuel()
	{
		SaveFuel(200, DateTime.Now);
		Start();
		Type(Shop, "wait 20", BuyFuel, "wait 2");
		Assert.InRange(PlayerPrefs.GetInt("petrol"), 275, 276);
		Assert.Equal((4, 1), (PlayerPrefs.GetInt("battery"), PlayerPrefs.GetInt("batteryConsumption")));
		Assert.Equal("fuel purchased", Said);
		Type(BuyFuel, "wait 2");
		Assert.Equal((300, 3), (PlayerPrefs.GetInt("petrol"), PlayerPrefs.GetInt("battery")));
	}

	// Job 4: no purchase without a battery or with a full tank.
	[Theory]
	[InlineData(0, 200)]
	[InlineData(5, 300)]
	public void FuelPurchaseNeedsABatteryAndRoom(int battery, int petrol)
	{
		SaveFuel(petrol, DateTime.Now);
		Start(("battery", battery));
		Type(Shop, "wait 20", BuyFuel, "wait 2");
		Assert.InRange(PlayerPrefs.GetInt("petrol"), petrol, Math.Min(petrol + 1, 300));
		Assert.Equal(battery, PlayerPrefs.GetInt("battery"));
		Assert.Equal("", Said);
	}

	// Job 4: a unit a minute since the saved time (across hours and days), up to MAXpetrol, never below 0.
	[Theory]
	[InlineData(95, 100, 195)]
	[InlineData(1500, 100, 300)]
	[InlineData(-30, 10, 0)]
	public void FuelRefillsAUnitAMinuteWithinItsBounds(int minutesAgo, int saved, int expected)
	{
		SaveFuel(saved, DateTime.Now.AddMinutes(-minutesAgo));
		Start();
		Assert.InRange(PlayerPrefs.GetInt("petrol"), expected, Math.Min(expected + 1, 300));
		Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("LastTimeDay"));
	}

	// Job 4: a level that needs more fuel than there is does not start; the warning flashes red and fades.
	[Fact]
	public void TooLittleFuelFlashesTheWarning()
	{
		SaveFuel(10, DateTime.Now);
		Start();
		Type("tap 0.75 0.95", "wait 20", "tap 0.75 0.95", "wait 20", "tap 0.75 0.95", "wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(Find("PetrolAlert").GetComponent<SpriteRenderer>().color.r > 0.9f);
		Assert.InRange(PlayerPrefs.GetInt("petrol"), 10, 11);
		Type("wait 60");
		Assert.True(Find("PetrolAlert").GetComponent<SpriteRenderer>().color.r <= 0.2f);
	}

	// Job 5: a watched ad gives 5 batteries.
	[Fact]
	public void AdGivesFiveBatteries()
	{
		Start();
		Type(Shop, "wait 20", AdBattery, "wait 2");
		Assert.Equal((10, 5, 1), (PlayerPrefs.GetInt("battery"), PlayerPrefs.GetInt("batteryIncome"), PlayerPrefs.GetInt("Addcount")));
		Assert.Equal("10", Digits("battery"));
		Assert.Equal("successfully received", Said);
	}

	// Job 5: no ad without a network or a loaded video.
	[Theory]
	[InlineData(false, true, "[need internet]")]
	[InlineData(true, false, "[video is not loaded yet]")]
	public void AdNeedsANetworkAndALoadedVideo(bool network, bool loaded, string said)
	{
		Host.Network = network;
		Host.AdsReady = loaded;
		Start();
		Type(Shop, "wait 20", AdBattery, "wait 2");
		Assert.Equal(said, Said);
		Assert.Equal((5, 0), (PlayerPrefs.GetInt("battery", 5), PlayerPrefs.GetInt("batteryIncome")));
	}

	// Job 6: the store stand-in answers unpaid, so the pack changes nothing.
	[Fact]
	public void UnpaidPackLeavesTheBatteries()
	{
		Start();
		Type(Shop, "wait 20", Pack100, "wait 2");
		Assert.Equal("5", Digits("battery"));
		Assert.Equal((5, 0), (PlayerPrefs.GetInt("battery", 5), PlayerPrefs.GetInt("batteryIncome")));
	}

	// Job 6: a paid pack adds its batteries to the count and to batteryIncome.
	[Theory]
	[InlineData("tap 0.5 0.56", 100)]
	[InlineData("tap 0.5 0.71", 500)]
	public void PaidPackAddsItsBatteries(string pack, int added)
	{
		Start();
		UnityEngine.Purchasing.UnityPurchasing.PayNextPurchase();
		Type(Shop, "wait 20", pack, "wait 2");
		Assert.Equal((5 + added, added), (PlayerPrefs.GetInt("battery"), PlayerPrefs.GetInt("batteryIncome")));
	}

	// Job 6: with no network the shop says so and buys nothing, even from a paying store.
	[Fact]
	public void NoNetworkBuysNoPack()
	{
		Host.Network = false;
		Start();
		UnityEngine.Purchasing.UnityPurchasing.PayNextPurchase();
		Type(Shop, "wait 20", Pack100, "wait 2");
		Assert.Equal("[need internet]", Said);
		Assert.Equal(5, PlayerPrefs.GetInt("battery", 5));
	}

	// Job 12: a sign-in at start reports the tank kills; signing out is kept at the next start; signing in again.
	[Fact]
	public void SignInReportsTankKillsAndSignOutIsKept()
	{
		Start(("tankKills", 12));
		Assert.True(Shown("GPgamepad"));
		Assert.Equal(new[] { "score LEADERBOARD_ID_PLACEHOLDER 12", "progress ACHIEVEMENT_ID_PLACEHOLDER 100" }, Host.Reported);
		Type(SignInOut, "wait 2");
		Assert.False(Shown("GPgamepad"));
		Assert.Equal(0, PlayerPrefs.GetInt("GPSauthenticate"));
		Host.Reported.Clear();
		Start();
		Assert.False(Shown("GPgamepad") || Host.Reported.Any(r => r.StartsWith("score")));
		Type(SignInOut, "wait 2");
		Assert.True(Shown("GPgamepad"));
		Assert.Equal(1, PlayerPrefs.GetInt("GPSauthenticate"));
	}

	// Job 12: no network, no sign-in and no score; the achievement's progress is 10 a kill below 10.
	[Fact]
	public void NoNetworkNoSignInNorScore()
	{
		Host.Network = false;
		Start(("tankKills", 3));
		Assert.False(Shown("GPgamepad"));
		Assert.Equal(new[] { "progress ACHIEVEMENT_ID_PLACEHOLDER 30" }, Host.Reported);
		Type(SignInOut, "wait 2");
		Assert.False(Shown("GPgamepad"));
	}
}
