using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 19-22: the end of a run, the endless mode and its lottery, the music, the ads in a level.</summary>
public class RunTests : Play
{
	const string ToLevelMap = "tap 0.75 0.95|wait 30|tap 0.75 0.95|wait 30";

	// Menu -> level map -> level n -> start.
	static void PlayLevel(int n) => Type((ToLevelMap + "|" + LevelTap(n) + "|wait 5|tap 0.75 0.95|wait 2").Split('|'));

	static Transform Car_ => Find("Car").transform;

	// One of the scene's own templates, put where the car meets it.
	static GameObject OnCar(GameObject template, float hp = 0)
	{
		var g = Object.Instantiate(template, Car_.position + new Vector3(0.5f, 0, 0), Quaternion.Inverse(template.transform.rotation));
		if (hp > 0) g.GetComponent<EnemyDamage>().HP = hp;
		return g;
	}

	static LevelGameplay Gameplay => Host.Objects.Select(g => g.GetComponent<LevelGameplay>()).First(l => l != null);

	// Job 19: a destroyed car slows time, the end menu shows after 2 s of real time, and
	// its buttons restart the level or go back to the menu.
	[Theory]
	[InlineData("0.306", "Level 1")]
	[InlineData("0.648", "MainMenu")]
	public void DestroyedCarEndsTheRunAndTheEndMenuRestartsOrLeaves(string x, string scene)
	{
		Host.Load(1);
		Type("wait 2");
		Car.currentHP = 0;
		Type("wait 30", "tap 0.306 0.5");
		Assert.Equal(4, Car.LevelStatus);
		Assert.True(Time.timeScale < 0.6f);
		Assert.False(Find("EndMenu").activeSelf);
		Type("wait 100");
		Assert.True(Find("EndMenu").activeSelf);
		Type("tap " + x + " 0.5");
		Until(() => Car.LevelStatus < 5, 400);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		if (scene != "MainMenu") { Assert.Equal(1, Car.LevelStatus); Assert.Equal(100f, Car.currentHP); Assert.False(Find("EndMenu").activeSelf); }
	}

	// Job 19: reaching the finish on level 5 or 10 saves its goal, on other levels nothing.
	[Theory]
	[InlineData(5, "lev5")]
	[InlineData(10, "lev10")]
	[InlineData(4, null)]
	public void FinishSavesTheGoalOfLevels5And10(int level, string key)
	{
		Host.Load(level);
		Type("wait 2");
		Find("Finish").transform.position = new Vector3(-1.5f, 0, 0);
		Type("wait 20");
		Assert.Equal(8, Car.LevelStatus);
		Assert.Equal(level == 5, PlayerPrefs.GetInt("lev5") == 1);
		Assert.Equal(level == 10, PlayerPrefs.GetInt("lev10") == 1);
		if (key != null) Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	// Job 19: the boss tank shot down pays 100 and unlocks the next level the first
	// time only; as a tank it always pays 5 batteries and a tank kill; back to the menu.
	[Theory]
	[InlineData(3, 100, 4)]
	[InlineData(5, 0, 5)]
	public void BossShotDownPaysAndUnlocksTheNextLevelOnce(int levlok, int paid, int unlocked)
	{
		PlayerPrefs.SetInt("levlok", levlok);
		PlayerPrefs.SetInt("money", 7);
		Host.Load(0);
		Type("wait 2");
		int battery = MainMenu.battery;
		PlayLevel(3);
		var boss = Find("Boss Tank");
		boss.GetComponent<EnemyDamage>().HP = 1;
		boss.transform.position = Car_.position + new Vector3(1.5f, 0, 0);
		Type("wait 2");
		Assert.True(Find("BossBar").transform.localScale.x < 1);
		Until(() => Application.loadedLevel != 3, 400);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(7 + paid, PlayerPrefs.GetInt("money"));
		Assert.Equal(unlocked, PlayerPrefs.GetInt("levlok"));
		Assert.Equal(battery + 5, PlayerPrefs.GetInt("battery"));
		Assert.Equal(1, PlayerPrefs.GetInt("tankKills"));
	}

	// Job 19: level 15's money quota met by a kill: the goal is saved, the bar is full, the end
	// menu shows the run's money with the 30 bonus, and the menu keeps it.
	[Fact]
	public void Level15QuotaSavesTheGoalAndTheResultsKeepTheBonus()
	{
		PlayerPrefs.SetInt("money", 10);
		Host.Load(0);
		Type("wait 2");
		Application.LoadLevel(15);
		Type("wait 2");
		ScoreBar.bonuslev15 = 2;
		OnCar(Gameplay.Enemy10);
		Type("wait 5");
		Assert.Equal(7, Car.LevelStatus);
		Assert.Equal(1, PlayerPrefs.GetInt("lev15"));
		Assert.True(Find("score").transform.localScale.x >= 60);
		Type("wait 125");
		Assert.Equal("32", Digits("levMon"));
		Type("tap 0.648 0.5");
		Until(() => Application.loadedLevel != 15, 400);
		Assert.Equal(42, MainMenu.money);
	}

	// Job 19: level 20's goal is full health (here by a repair box); the bar shows the health.
	[Theory]
	[InlineData(80, true)]
	[InlineData(50, false)]
	public void Level20GoalNeedsFullHealth(float hp, bool reached)
	{
		PlayerPrefs.SetInt("levlok", 20);
		Host.Load(0);
		Type("wait 2");
		PlayLevel(20);
		Car.currentHP = hp;
		Type("wait 2");
		Assert.Equal(hp * 60 / Car.HP, Find("score").transform.localScale.x, 1);
		OnCar(Gameplay.Bonus5);
		Type("wait 3");
		Assert.Equal(reached ? 7 : 1, Car.LevelStatus);
		Assert.Equal(reached ? 1 : 0, PlayerPrefs.GetInt("lev20"));
	}

	// Job 20: the endless stages switch on by the clock, several at once if the clock has passed
	// them; the last brings the tank, whose end pays 5 batteries and ends the run.
	[Fact]
	public void EndlessStagesFollowTheClockAndTheTankEndsTheRun()
	{
		Host.Load(0);
		Type("wait 2");
		int battery = MainMenu.battery;
		Application.LoadLevel(21);
		Type("wait 2");
		var u = Find("UnlimGameplay").GetComponent<UnlimGameplay>();
		u.Timer = 19.9f;
		Type("wait 10");
		Assert.Equal(new[] { false, true, false }, new[] { "mode1", "mode2", "mode3" }.Select(n => Find(n).activeSelf));
		u.Timer = 299.9f;
		Type("wait 10");
		Assert.Equal(new[] { false, false, false, false, true }, new[] { "mode2", "mode3", "mode4", "mode5", "modeTank" }.Select(n => Find(n).activeSelf));
		var tank = Find("Tank");
		tank.GetComponent<EnemyDamage>().HP = 1;
		tank.transform.position = Car_.position + new Vector3(1.5f, 0, 0);
		Until(() => Car.LevelStatus != 1, 400);
		Assert.Equal(9, Car.LevelStatus);
		Assert.Equal(battery + 5, PlayerPrefs.GetInt("battery"));
		Type("wait 130");
		Assert.True(Find("EndMenu").activeSelf);
	}

	static readonly string[] Prizes = { "p1", "p2", "p3", "p4", "p5", "p6", "money", "regen" };

	// Job 20: a kill that takes the endless score past 120 gives one draw: one prize shown and saved.
	[Fact]
	public void ScorePast120GivesALotteryPrize()
	{
		PlayerPrefs.SetInt("score", 119);
		Host.Load(0);
		Type("wait 2");
		Application.LoadLevel(21);
		Type("wait 2");
		OnCar(Gameplay.Enemy10);
		Type("wait 5");
		Assert.Equal(1, PlayerPrefs.GetInt("score"));
		var shown = Prizes.Where(p => Find("prize " + p).activeSelf).ToList();
		Assert.Single(shown);
		if (shown[0] == "money") Assert.Equal(102, PlayerPrefs.GetInt("money"));
		else if (shown[0] == "regen") Assert.Equal(30, PlayerPrefs.GetInt("bonus5"));
		else Assert.Equal(0, PlayerPrefs.GetInt("IvPaint" + (shown[0][1] - '0' + 1), -1));
	}

	// Job 20: with every prize paint owned, each draw falls back to 100 money or 30 regeneration.
	[Fact]
	public void LotteryFallsBackToMoneyOrRegenerationWhenThePaintsAreOwned()
	{
		for (int i = 2; i <= 7; i++) PlayerPrefs.SetInt("IvPaint" + i, 0);
		Host.Load(0);
		Type("wait 2");
		Application.LoadLevel(21);
		Type("wait 2");
		Lotereya.lots = 20;
		Type("wait 25");
		Assert.Equal(0, Lotereya.lots);
		Assert.Equal(20, PlayerPrefs.GetInt("money") / 100 + PlayerPrefs.GetInt("bonus5") / 30);
		Assert.DoesNotContain(Prizes.Take(6), p => Find("prize " + p).activeSelf);
	}

	static AudioSource Music => GameObject.Find("TestMusic").GetComponent<AudioSource>();

	// Job 21: the menu's music goes on into a level and back, and moves to the next track at the end of one.
	[Fact]
	public void MusicKeepsPlayingAcrossScenesAndCyclesItsTracks()
	{
		PlayerPrefs.SetFloat("mus", 0.66f);
		Host.Load(0);
		var music = Music;
		music.GetComponent<TestMusic>().M1.length = 3;
		Type("wait 2");
		Assert.Equal(("M1", true, 0.66f), (music.clip.name, music.isPlaying, music.volume));
		PlayLevel(1);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.Same(music, Music);
		Assert.Equal(("M1", true), (music.clip.name, music.isPlaying));
		Type("wait 120");
		Assert.Equal(("M2", true), (music.clip.name, music.isPlaying));
		Application.LoadLevel(0);
		Type("wait 2");
		Assert.Same(music, Music);
		Assert.Equal(("M2", 0.66f), (music.clip.name, music.volume));
	}

	// Job 21: in a level the music ducks on a hit, is muffled at low health, thinned with no
	// ammo, and silent while paused.
	[Fact]
	public void MusicDucksOnDamageAndFiltersByHealthAndAmmo()
	{
		Host.Load(0);
		Type("wait 2");
		PlayLevel(1);
		var low = Music.GetComponent<AudioLowPassFilter>();
		var high = Music.GetComponent<AudioHighPassFilter>();
		Type("wait 2");
		Assert.Equal((1f, 22000f, false), (Music.volume, low.cutoffFrequency, high.enabled));
		Car.currentHP = 35; CarShoot.currentBK = 0;
		Type("wait 1");
		Assert.Equal(11000f, low.cutoffFrequency, 1);
		Assert.True(high.enabled);
		HPBar.damagetime = 0.1f;
		Type("wait 1");
		Assert.InRange(Music.volume, 0.4f, 0.6f);
		Assert.InRange(low.cutoffFrequency, 5000, 7000);
		Type("tap 0.92 0.04");
		Assert.Equal(0f, Music.volume);
	}

	// Job 21: a level's mus starts one random track at the set volume, none with the music off
	// (set to 0 on the settings screen).
	[Theory]
	[InlineData(false, 1)]
	[InlineData(true, 0)]
	public void LevelMusicStartsOneTrackAtTheSetVolume(bool off, int tracks)
	{
		PlayerPrefs.SetFloat("mus", 0.66f);
		Host.Load(0);
		Type("wait 2");
		if (off) Type("tap 0.25 0.95", "wait 30", "tap 0.2 0.45", "wait 2", "tap 0.75 0.95", "wait 30");
		PlayLevel(1);
		var on = new[] { "music1", "music2", "music3" }.Select(Find).Where(g => g.activeSelf).ToList();
		Assert.Equal(tracks, on.Count);
		Assert.All(on, g => Assert.Equal(0.66f, g.GetComponent<AudioSource>().volume));
		Assert.Equal(off ? 0 : 0.66f, Music.volume);
	}

	// Job 22: in a level an ad is shown once one is ready, none while none is, and no other after it.
	[Fact]
	public void LevelShowsOneAdOnceOneIsReady()
	{
		Host.AdsReady = false;
		Host.Load(2);
		Type("wait 10");
		Assert.Equal(0, Host.AdsShown);
		Host.AdsReady = true;
		Type("wait 1");
		Assert.Equal(1, Host.AdsShown);
		Type("wait 60");
		Assert.Equal(1, Host.AdsShown);
	}
}
