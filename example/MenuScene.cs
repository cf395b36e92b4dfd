/*
 * Builds the main menu scene out of plain objects. It starts a fresh root list, creates MainMenu
 * first, and then makes each panel, button, counter and car model with Parts' O and S helpers,
 * handing them to the scripts' fields by name through F. Digit read-outs get their ten digit
 * sprites and five places from Digits, and Music adds mus with its three tracks. Objects made with
 * on set to false start inactive. Blanks.Fill finally supplies the menu object's still-unassigned
 * reference fields.
 */
using UnityEngine;
using UnityEngine.UI;
using static Parts;

// Scene 0 "MainMenu": every object that MainMenu and the menu's small scripts reference.
static class MenuScene
{
	/// <summary>
	/// A root object with a UI Text and no sprite, so Program.Show prints its text rather than a
	/// sprite name.
	/// </summary>
	static GameObject Txt(string name)
	{
		var g = O(name);
		g.AddComponent<Text>();
		return g;
	}

	public static void Build()
	{
		// Starts a fresh list, so objects from a scene built earlier do not stay among the roots
		// that O collects.
		roots = new System.Collections.Generic.List<GameObject>();
		// MainMenu first, so its Start runs before the other scripts' Start.
		var menu = O("MainMenu");
		menu.AddComponent<AudioSource>();
		var mm = menu.AddComponent<MainMenu>();

		mm.Cam = MainCamera();

		mm.TextOpicanie = Txt("TextOpicanie");
		mm.TextName = Txt("TextName");
		mm.TextBonus = Txt("TextBonus");

		// The shop panel rests at width 11 while closed.
		mm.Panel = O("Panel");
		mm.Panel.transform.localScale = new Vector3(11, 1, 1);
		mm.PanelBG = O("PanelBG");
		// PanelBG is flattened to zero width, so it starts out covering nothing.
		mm.PanelBG.transform.localScale = new Vector3(0, 1, 1);
		mm.openP = S("openP");
		mm.closeP = S("closeP", null, false);

		// Each of these starts inactive. F uses GetField with the name alone, which finds only
		// public fields, so a name MainMenu lacks makes SetValue throw.
		foreach (var n in new[] { "LbonArrow", "RbonArrow", "page2", "BuyCar", "BuyPaint", "Unavailable", "Improve", "Reset",
			"DayBonus", "GPgamepad", "buttons2", "buttons3", "buyBonusM", "buyBonusC", "bonusSettings" })
			F(mm, n, S(n, null, false));
		foreach (var n in new[] { "page1", "CarLocked13", "ImproveIndicator", "Arrow", "buttons1", "AboutIndicator", "indicatorInet", "indicatorAD" })
			F(mm, n, S(n));
		for (int i = 0; i < 12; i++) F(mm, "slot" + i, S("slot" + i));
		// Bare transforms with no SpriteRenderer, so Show never lists them.
		foreach (var n in new[] { "slot", "selecttun", "selectlev", "CurrentTTH", "curSound", "curMus", "bonusslot" })
			F(mm, n, O(n).transform);
		// These are inactive themselves and also sit under BuyPaint, which starts inactive.
		mm.Buy = S("Buy", mm.BuyPaint, false);
		mm.Select = S("Select", mm.BuyPaint, false);
		mm.Remove = S("Remove", mm.BuyPaint, false);
		mm.PetrolAlert = S("PetrolAlert").GetComponent<SpriteRenderer>();
		mm.PetrolAlert.color = new Color(0.2f, 0.2f, 0.2f);

		// The nine car models are shared by MainMenu and CarSelect; each shows its paint by Painter.
		var cs = O("CarSelect").AddComponent<CarSelect>();
		cs.start = false;
		// Builds nine models. car6 is handed to CarSelect and gets its art, but it is not set on
		// MainMenu.
		foreach (var c in new[] { "1", "2", "3", "4", "5", "6", "7", "8", "13" })
		{
			var car = S("car" + c, null, false);
			var p = car.AddComponent<Painter>();
			// Eight paint layers per car, and only paint0 starts active.
			for (int j = 0; j < 8; j++) F(p, "paint" + j, S("paint" + j, car, j == 0));
			F(cs, "car" + c, car);
			if (c != "6") F(mm, "car" + c, car);
			F(mm, "art" + c, S("art" + c, null, false));
		}

		// Language: Loading shows under the English texts, Loadingrus under the Russian ones.
		var ru = O("rusifikator").AddComponent<rusifikator>();
		ru.eng = S("eng", ru.gameObject);
		ru.rus = S("rus", ru.gameObject, false);
		mm.Loading = S("Loading", ru.eng, false);
		mm.Loadingrus = S("Loadingrus", ru.rus, false);
		var rm = O("rusifikator_mini").AddComponent<rusifikator_mini>();
		rm.e = S("langEng", rm.gameObject);
		rm.r = S("langRus", rm.gameObject, false);

		// Digit counters.
		foreach (var (n, flag) in new[] { ("price", "mon"), ("priceExp", "exp"), ("bonusPrice", "bonus") })
		{
			// The flag is set after mon is cleared. For ("price", "mon"), mon goes false and then
			// true again, while the other two end with mon false.
			var p = O(n).AddComponent<Price>();
			p.mon = false;
			F(p, flag, true);
			p.BuyPaint = mm.BuyPaint;
			Digits(p);
		}
		foreach (var (n, flag) in new[] { ("money", "mon"), ("battery", "bat"), ("petrol", "pet"), ("curPetrol", "curpet"), ("exp", "exp"),
			("bonus1", "bon1"), ("bonus2", "bon2"), ("bonus3", "bon3"), ("bonus4", "bon4"), ("bonus5", "bon5"), ("bonus6", "bon6"),
			("curStat1", "curStat1"), ("curStat2", "curStat2"), ("curStat3", "curStat3"), ("curStat4", "curStat4"), ("curStat5", "curStat5"),
			("curLvl", "curCarLvl"), ("curLvlAvail", "curCarLvlAvail"), ("tankKills", "tankKills") })
		{
			var a = O(n).AddComponent<a1>();
			a.mon = false;
			F(a, flag, true);
			Digits(a);
		}
		for (int i = 1; i <= 5; i++) F(S("tthBar" + i).AddComponent<tthBar>(), "curStat" + i, true);
		S("petrolIcon").AddComponent<petrol>();

		var lc = O("lockedCar").AddComponent<lockedCar>();
		lc.Lock = S("Lock", lc.gameObject, false);
		lc.CarAlert = S("CarAlert", lc.gameObject).GetComponent<SpriteRenderer>();
		for (int i = 2; i <= 20; i++) S("lockLevel" + i).AddComponent<CarLocked>().p = i;
		// Unlike the level locks, these set lev false. p takes the tuple's number: 5 to 20 with
		// the lev flags, and 20000 or 25000 with ivExp and hotExp.
		foreach (var (car, flag, p) in new[] { (2, "lev5", 5), (3, "lev10", 10), (4, "lev15", 15), (5, "lev20", 20), (7, "ivExp", 20000), (8, "hotExp", 25000) })
		{
			var l = S("lockCar" + car).AddComponent<CarLocked>();
			l.lev = false;
			l.p = p;
			F(l, flag, true);
		}

		var fade = S("FADE").AddComponent<FADE>();
		fade.sprite = fade.GetComponent<SpriteRenderer>();
		fade.speed = 200;

		var blue = S("blue");
		var rb = blue.AddComponent<Rigidbody2D>();
		// With no gravity, blue does not fall, and drag 3 damps whatever motion it is given.
		rb.gravityScale = 0;
		rb.drag = 3;
		var mv = blue.AddComponent<MoveMenu>();
		mv.blue = rb;
		mv.target1 = O("target1");
		mv.k = 5;

		// The menu's turret fires short-lived copies of its bullet and flame templates.
		var gun = S("MenuShoot");
		gun.transform.position = new Vector3(0, -2, 0);
		var ms = gun.AddComponent<MenuShoot>();
		ms.spawner = O("spawner", gun).transform;
		// Host.Asset templates are not added to roots. Each gets a Delete with timer 0.5.
		ms.bullet = Host.Asset("bullet");
		ms.bullet.AddComponent<Delete>().timer = 0.5f;
		ms.fire = Host.Asset("fire");
		ms.fire.AddComponent<Delete>().timer = 0.5f;

		var tm = O("TestMusic");
		var tms = tm.AddComponent<TestMusic>();
		tms.audio = tm.AddComponent<AudioSource>();
		tm.AddComponent<AudioLowPassFilter>();
		tm.AddComponent<AudioHighPassFilter>();
		tms.M1 = new AudioClip { name = "M1", length = 120 };
		tms.M2 = new AudioClip { name = "M2", length = 150 };
		tms.M3 = new AudioClip { name = "M3", length = 180 };

		Music();

		O("Purchaser").AddComponent<Purchaser>();
		O("AD").AddComponent<AD>();
		// Fill walks MainMenu's components and then each child in turn. A null GUIStyle field gets
		// a new GUIStyle, a missing component or GameObject becomes a child named after the field,
		// and other assets become blanks.
		Blanks.Fill(menu);
	}
}
