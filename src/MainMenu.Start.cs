/*
 * Restores the main menu's saved progress from PlayerPrefs into fields shared by the partial
 * MainMenu class, filling in defaults for some keys and leaving others at their current values
 * when absent. It derives per-car levels from experience, then calls CurrentCarTTH, Activ, Tun and
 * levselect, which run only after every value has been loaded. It then grants a once-per-day
 * bonus, activates Play Games, optionally signs the user in, and reports achievement progress from
 * the saved kill count. Several steps depend on their order, noted where they occur.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public partial class MainMenu : MonoBehaviour {
	/// <summary>
	/// Runs once when the menu object starts. Everything below reads PlayerPrefs directly, so
	/// whatever another scene saved before this one loaded is what appears here.
	/// </summary>
	void Start () {
		// The y scale is set to 1.9 times the screen aspect ratio, and the old y value moves into
		// x. At 1080x1920 this gives 1.9*1080/1920 ≈ 1.069. Multiplying by 1.9f first makes it a
		// float division; integer division would give 0 on a portrait screen.
		screen.transform.localScale=new Vector3(screen.transform.localScale.y,1.9f*Screen.width/Screen.height,1);
		//load&save
		if(PlayerPrefs.HasKey("last")){
			// "last" holds a pending car choice. It is read into the static CarSelect.carlast,
			// which may also already hold a value set elsewhere in memory.
			CarSelect.carlast=PlayerPrefs.GetInt("last");
		}
		// A nonzero pending choice becomes the selected car and is written to "car". It is then
		// cleared in memory and in PlayerPrefs so it is applied only once. This must come before
		// the "car" read below, which otherwise would overwrite the choice with the old saved car.
		if(CarSelect.carlast!=0){
			CarSelect.carnumber=CarSelect.carlast;
			PlayerPrefs.SetInt("car", CarSelect.carnumber);
			CarSelect.carlast = 0;
			PlayerPrefs.SetInt("last", 0);
		}
		// colbuy falls back to 0 when it was never saved.
		if (PlayerPrefs.HasKey("colbuy")) {
			colbuy = PlayerPrefs.GetInt("colbuy");
		} else {
			colbuy = 0;
		}

		// The saved car, or car 1 on a fresh install. After the block above this returns the
		// pending choice if there was one.
		if(PlayerPrefs.HasKey("car")){
			CarSelect.carnumber = PlayerPrefs.GetInt("car");
		} else {
			CarSelect.carnumber = 1;
		}
		// The menu always opens on page 1, whatever page was showing before.
		page=1;
		// Only stored values 1 and 0 change LockedCar. Any other stored number leaves the field at
		// its previous value. A missing key means unlocked.
		if(PlayerPrefs.HasKey("LockedCar")){
			if(PlayerPrefs.GetInt("LockedCar")==1){
				LockedCar=true;
			}
			if(PlayerPrefs.GetInt("LockedCar")==0){
				LockedCar=false;
			}
		}else{
			LockedCar=false;
		}
		//level
		if(PlayerPrefs.HasKey("levlok")) {
			levelunlock = PlayerPrefs.GetInt("levlok");
		} else	{
			levelunlock = 1;
			level = 1;
		}
		// lev5 to lev25 are overwritten only when saved. Without a key the field keeps its
		// existing value rather than being reset.
		if(PlayerPrefs.HasKey("lev5")) {
			lev5 = PlayerPrefs.GetInt("lev5");
		}
		if(PlayerPrefs.HasKey("lev10")) {
			lev10 = PlayerPrefs.GetInt("lev10");
		}
		if(PlayerPrefs.HasKey("lev15")) {
			lev15 = PlayerPrefs.GetInt("lev15");
		}
		if(PlayerPrefs.HasKey("lev20")) {
			lev20 = PlayerPrefs.GetInt("lev20");
		}
		if(PlayerPrefs.HasKey("lev25")) {
			lev25 = PlayerPrefs.GetInt("lev25");
		}
		// A level above 20 wraps to 0. For example, 21 becomes 0, while 20 stays 20.
		if(level > 20) {
			level = 0;
		}

		// The about indicator is hidden only once "about" has been saved as 1. Otherwise it keeps
		// its scene state.
		if (PlayerPrefs.HasKey ("about") && PlayerPrefs.GetInt ("about") == 1) {
			AboutIndicator.SetActive(false);
		}

		// Paint slots 1 to 7 for each of the nine car prefixes follow the same rule. A saved value
		// replaces the field, and a missing key leaves the field untouched with no default
		// applied.
		if(PlayerPrefs.HasKey("IvPaint1")) {
			IvPaint1 = PlayerPrefs.GetInt("IvPaint1");
		}
		if(PlayerPrefs.HasKey("HotPaint1")) {
			HotPaint1 = PlayerPrefs.GetInt("HotPaint1");
		}
		if(PlayerPrefs.HasKey("ArmPaint1")) {
			ArmPaint1 = PlayerPrefs.GetInt("ArmPaint1");
		}
		if(PlayerPrefs.HasKey("BugPaint1")) {
			BugPaint1 = PlayerPrefs.GetInt("BugPaint1");
		}
		if(PlayerPrefs.HasKey("KrazPaint1")) {
			KrazPaint1 = PlayerPrefs.GetInt("KrazPaint1");
		}
		if(PlayerPrefs.HasKey("StrmPaint1")) {
			StrmPaint1 = PlayerPrefs.GetInt("StrmPaint1");
		}
		if(PlayerPrefs.HasKey("HornPaint1")) {
			HornPaint1 = PlayerPrefs.GetInt("HornPaint1");
		}
		if(PlayerPrefs.HasKey("RodPaint1")) {
			RodPaint1 = PlayerPrefs.GetInt("RodPaint1");
		}
		if(PlayerPrefs.HasKey("ColPaint1")) {
			ColPaint1 = PlayerPrefs.GetInt("ColPaint1");
		}

		if(PlayerPrefs.HasKey("IvPaint2")) {
			IvPaint2 = PlayerPrefs.GetInt("IvPaint2");
		}
		if(PlayerPrefs.HasKey("HotPaint2")) {
			HotPaint2 = PlayerPrefs.GetInt("HotPaint2");
		}
		if(PlayerPrefs.HasKey("ArmPaint2")) {
			ArmPaint2 = PlayerPrefs.GetInt("ArmPaint2");
		}
		if(PlayerPrefs.HasKey("BugPaint2")) {
			BugPaint2 = PlayerPrefs.GetInt("BugPaint2");
		}
		if(PlayerPrefs.HasKey("KrazPaint2")) {
			KrazPaint2 = PlayerPrefs.GetInt("KrazPaint2");
		}
		if(PlayerPrefs.HasKey("StrmPaint2")) {
			StrmPaint2 = PlayerPrefs.GetInt("StrmPaint2");
		}
		if(PlayerPrefs.HasKey("HornPaint2")) {
			HornPaint2 = PlayerPrefs.GetInt("HornPaint2");
		}
		if(PlayerPrefs.HasKey("RodPaint2")) {
			RodPaint2 = PlayerPrefs.GetInt("RodPaint2");
		}
		if(PlayerPrefs.HasKey("ColPaint2")) {
			ColPaint2 = PlayerPrefs.GetInt("ColPaint2");
		}

		if(PlayerPrefs.HasKey("IvPaint3")) {
			IvPaint3 = PlayerPrefs.GetInt("IvPaint3");
		}
		if(PlayerPrefs.HasKey("HotPaint3")) {
			HotPaint3 = PlayerPrefs.GetInt("HotPaint3");
		}
		if(PlayerPrefs.HasKey("ArmPaint3")) {
			ArmPaint3 = PlayerPrefs.GetInt("ArmPaint3");
		}
		if(PlayerPrefs.HasKey("BugPaint3")) {
			BugPaint3 = PlayerPrefs.GetInt("BugPaint3");
		}
		if(PlayerPrefs.HasKey("KrazPaint3")) {
			KrazPaint3 = PlayerPrefs.GetInt("KrazPaint3");
		}
		if(PlayerPrefs.HasKey("StrmPaint3")) {
			StrmPaint3 = PlayerPrefs.GetInt("StrmPaint3");
		}
		if(PlayerPrefs.HasKey("HornPaint3")) {
			HornPaint3 = PlayerPrefs.GetInt("HornPaint3");
		}
		if(PlayerPrefs.HasKey("RodPaint3")) {
			RodPaint3 = PlayerPrefs.GetInt("RodPaint3");
		}
		if(PlayerPrefs.HasKey("ColPaint3")) {
			ColPaint3 = PlayerPrefs.GetInt("ColPaint3");
		}

		if(PlayerPrefs.HasKey("IvPaint4")) {
			IvPaint4 = PlayerPrefs.GetInt("IvPaint4");
		}
		if(PlayerPrefs.HasKey("HotPaint4")) {
			HotPaint4 = PlayerPrefs.GetInt("HotPaint4");
		}
		if(PlayerPrefs.HasKey("ArmPaint4")) {
			ArmPaint4 = PlayerPrefs.GetInt("ArmPaint4");
		}
		if(PlayerPrefs.HasKey("BugPaint4")) {
			BugPaint4 = PlayerPrefs.GetInt("BugPaint4");
		}
		if(PlayerPrefs.HasKey("KrazPaint4")) {
			KrazPaint4 = PlayerPrefs.GetInt("KrazPaint4");
		}
		if(PlayerPrefs.HasKey("StrmPaint4")) {
			StrmPaint4 = PlayerPrefs.GetInt("StrmPaint4");
		}
		if(PlayerPrefs.HasKey("HornPaint4")) {
			HornPaint4 = PlayerPrefs.GetInt("HornPaint4");
		}
		if(PlayerPrefs.HasKey("RodPaint4")) {
			RodPaint4 = PlayerPrefs.GetInt("RodPaint4");
		}
		if(PlayerPrefs.HasKey("ColPaint4")) {
			ColPaint4 = PlayerPrefs.GetInt("ColPaint4");
		}

		if(PlayerPrefs.HasKey("IvPaint5")) {
			IvPaint5 = PlayerPrefs.GetInt("IvPaint5");
		}
		if(PlayerPrefs.HasKey("HotPaint5")) {
			HotPaint5 = PlayerPrefs.GetInt("HotPaint5");
		}
		if(PlayerPrefs.HasKey("ArmPaint5")) {
			ArmPaint5 = PlayerPrefs.GetInt("ArmPaint5");
		}
		if(PlayerPrefs.HasKey("BugPaint5")) {
			BugPaint5 = PlayerPrefs.GetInt("BugPaint5");
		}
		if(PlayerPrefs.HasKey("KrazPaint5")) {
			KrazPaint5 = PlayerPrefs.GetInt("KrazPaint5");
		}
		if(PlayerPrefs.HasKey("StrmPaint5")) {
			StrmPaint5 = PlayerPrefs.GetInt("StrmPaint5");
		}
		if(PlayerPrefs.HasKey("HornPaint5")) {
			HornPaint5 = PlayerPrefs.GetInt("HornPaint5");
		}
		if(PlayerPrefs.HasKey("RodPaint5")) {
			RodPaint5 = PlayerPrefs.GetInt("RodPaint5");
		}
		if(PlayerPrefs.HasKey("ColPaint5")) {
			ColPaint5 = PlayerPrefs.GetInt("ColPaint5");
		}

		if(PlayerPrefs.HasKey("IvPaint6")) {
			IvPaint6 = PlayerPrefs.GetInt("IvPaint6");
		}
		if(PlayerPrefs.HasKey("HotPaint6")) {
			HotPaint6 = PlayerPrefs.GetInt("HotPaint6");
		}
		if(PlayerPrefs.HasKey("ArmPaint6")) {
			ArmPaint6 = PlayerPrefs.GetInt("ArmPaint6");
		}
		if(PlayerPrefs.HasKey("BugPaint6")) {
			BugPaint6 = PlayerPrefs.GetInt("BugPaint6");
		}
		if(PlayerPrefs.HasKey("KrazPaint6")) {
			KrazPaint6 = PlayerPrefs.GetInt("KrazPaint6");
		}
		if(PlayerPrefs.HasKey("StrmPaint6")) {
			StrmPaint6 = PlayerPrefs.GetInt("StrmPaint6");
		}
		if(PlayerPrefs.HasKey("HornPaint6")) {
			HornPaint6 = PlayerPrefs.GetInt("HornPaint6");
		}
		if(PlayerPrefs.HasKey("RodPaint6")) {
			RodPaint6 = PlayerPrefs.GetInt("RodPaint6");
		}
		if(PlayerPrefs.HasKey("ColPaint6")) {
			ColPaint6 = PlayerPrefs.GetInt("ColPaint6");
		}

		if(PlayerPrefs.HasKey("IvPaint7")) {
			IvPaint7 = PlayerPrefs.GetInt("IvPaint7");
		}
		if(PlayerPrefs.HasKey("HotPaint7")) {
			HotPaint7 = PlayerPrefs.GetInt("HotPaint7");
		}
		if(PlayerPrefs.HasKey("ArmPaint7")) {
			ArmPaint7 = PlayerPrefs.GetInt("ArmPaint7");
		}
		if(PlayerPrefs.HasKey("BugPaint7")) {
			BugPaint7 = PlayerPrefs.GetInt("BugPaint7");
		}
		if(PlayerPrefs.HasKey("KrazPaint7")) {
			KrazPaint7 = PlayerPrefs.GetInt("KrazPaint7");
		}
		if(PlayerPrefs.HasKey("StrmPaint7")) {
			StrmPaint7 = PlayerPrefs.GetInt("StrmPaint7");
		}
		if(PlayerPrefs.HasKey("HornPaint7")) {
			HornPaint7 = PlayerPrefs.GetInt("HornPaint7");
		}
		if(PlayerPrefs.HasKey("RodPaint7")) {
			RodPaint7 = PlayerPrefs.GetInt("RodPaint7");
		}
		if(PlayerPrefs.HasKey("ColPaint7")) {
			ColPaint7 = PlayerPrefs.GetInt("ColPaint7");
		}

		// Upgrade parts are loaded with the same rule as paints: overwritten only when saved,
		// never reset to a default here.
		if(PlayerPrefs.HasKey("IvKarkas")) {
			IvKarkas = PlayerPrefs.GetInt("IvKarkas");
		}
		if(PlayerPrefs.HasKey("IvBK")) {
			IvBK = PlayerPrefs.GetInt("IvBK");
		}
		if(PlayerPrefs.HasKey("IvBullets")) {
			IvBullets = PlayerPrefs.GetInt("IvBullets");
		}
		if(PlayerPrefs.HasKey("HotNitro")) {
			HotNitro = PlayerPrefs.GetInt("HotNitro");
		}
		if(PlayerPrefs.HasKey("HotMinigun")) {
			HotMinigun = PlayerPrefs.GetInt("HotMinigun");
		}
		if(PlayerPrefs.HasKey("HotSport")) {
			HotSport = PlayerPrefs.GetInt("HotSport");
		}
		if(PlayerPrefs.HasKey("ArmArmor")) {
			ArmArmor = PlayerPrefs.GetInt("ArmArmor");
		}
		if(PlayerPrefs.HasKey("ArmTaran")) {
			ArmTaran = PlayerPrefs.GetInt("ArmTaran");
		}
		if(PlayerPrefs.HasKey("ArmRadar")) {
			ArmRadar = PlayerPrefs.GetInt("ArmRadar");
		}
		if(PlayerPrefs.HasKey("BugMiniLenta")) {
			BugMiniLenta = PlayerPrefs.GetInt("BugMiniLenta");
		}
		if(PlayerPrefs.HasKey("BugMaxLenta")) {
			BugMaxLenta = PlayerPrefs.GetInt("BugMaxLenta");
		}
		if(PlayerPrefs.HasKey("BugAngle")) {
			BugAngle = PlayerPrefs.GetInt("BugAngle");
		}
		if(PlayerPrefs.HasKey("KrazRepair")) {
			KrazRepair = PlayerPrefs.GetInt("KrazRepair");
		}
		if(PlayerPrefs.HasKey("KrazEngine")) {
			KrazEngine = PlayerPrefs.GetInt("KrazEngine");
		}
		if(PlayerPrefs.HasKey("KrazLaser")) {
			KrazLaser = PlayerPrefs.GetInt("KrazLaser");
		}
		if(PlayerPrefs.HasKey("KrazBlade")) {
			KrazBlade = PlayerPrefs.GetInt("KrazBlade");
		}
		if(PlayerPrefs.HasKey("HornThorns")) {
			HornThorns = PlayerPrefs.GetInt("HornThorns");
		}
		if(PlayerPrefs.HasKey("HornNozzle")) {
			HornNozzle = PlayerPrefs.GetInt("HornNozzle");
		}
		if(PlayerPrefs.HasKey("HornDoorguns")) {
			HornDoorguns = PlayerPrefs.GetInt("HornDoorguns");
		}
		if(PlayerPrefs.HasKey("HornRegen")) {
			HornRegen = PlayerPrefs.GetInt("HornRegen");
		}
		if(PlayerPrefs.HasKey("RodDragon")) {
			RodDragon = PlayerPrefs.GetInt("RodDragon");
		}
		if(PlayerPrefs.HasKey("RodHeatAccumulator")) {
			RodHeatAccumulator = PlayerPrefs.GetInt("RodHeatAccumulator");
		}
		if(PlayerPrefs.HasKey("RodRadiator")) {
			RodRadiator = PlayerPrefs.GetInt("RodRadiator");
		}
		if(PlayerPrefs.HasKey("RodBumper")) {
			RodBumper = PlayerPrefs.GetInt("RodBumper");
		}
		if(PlayerPrefs.HasKey("ColSafe")) {
			ColSafe = PlayerPrefs.GetInt("ColSafe");
		}
		if(PlayerPrefs.HasKey("ColArmor")) {
			ColArmor = PlayerPrefs.GetInt("ColArmor");
		}
		if(PlayerPrefs.HasKey("ColLoopholes")) {
			ColLoopholes = PlayerPrefs.GetInt("ColLoopholes");
		}
		if(PlayerPrefs.HasKey("ColTargeting")) {
			ColTargeting = PlayerPrefs.GetInt("ColTargeting");
		}

		// A saved language choice always wins. Without one, a Russian system language gives 1 and
		// anything else gives 0. checkRus is set afterwards in every case.
		if(PlayerPrefs.HasKey("rus")) {
			rus = PlayerPrefs.GetInt("rus");
		} else if (Application.systemLanguage == SystemLanguage.Russian) {
			rus = 1;
		}	else {rus=0;}
		checkRus = true;
		// Music and sound volumes are stored as floats and default to full volume, 1.0.
		if(PlayerPrefs.HasKey("mus")) {
			mus = PlayerPrefs.GetFloat("mus");
		} else { mus = 1.0f; }
		if(PlayerPrefs.HasKey("sound")) {
			sound = PlayerPrefs.GetFloat("sound");
		} else { sound = 1.0f; }
		// The music track number is static on TestMusic, so it is shared beyond this menu
		// instance. It defaults to track 0.
		if(PlayerPrefs.HasKey("musNum")) {
			TestMusic.Num = PlayerPrefs.GetInt("musNum");
		} else { TestMusic.Num = 0; }
		// Layouts 2 and 3 hide buttons1 and show the matching set. Layout 1, any other number, or
		// a missing key changes no objects. In that case the scene's default visibility stands.
		if(PlayerPrefs.HasKey("buttons")) {
			buttons = PlayerPrefs.GetInt("buttons");
			if(buttons==2){
				buttons1.SetActive (false);
				buttons2.SetActive (true);
			}
			if(buttons==3){
				buttons1.SetActive (false);
				buttons3.SetActive (true);
			}
		} else { buttons = 1; }
		if(PlayerPrefs.HasKey("crashscreen")) {
			crashscreen = PlayerPrefs.GetInt("crashscreen");
		} else { crashscreen = 1; }
		// Sign-in is on by default. Only a stored value other than 1 turns it off, and that also
		// hides GPgamepad right away.
		if (PlayerPrefs.HasKey("GPSauthenticate")) {
			if (PlayerPrefs.GetInt("GPSauthenticate") == 1) {
				GPSauthenticate = true;
			} else {
				GPSauthenticate = false;
				GPgamepad.SetActive(false);
			}
		} else { GPSauthenticate = true; }

	
		// Font sizes scale with screen width through integer division. At a width of 1080 this
		// gives 54, 67 (from 67.5) and 43 (from 43.2).
		TextOpicanie.GetComponent <Text> ().fontSize = Screen.width / 20;
		TextName.GetComponent <Text> ().fontSize = Screen.width / 16;
		TextBonus.GetComponent <Text> ().fontSize = Screen.width / 25;

		//Actual stats
		if(PlayerPrefs.HasKey("money")) {
			// Money defaults to 0 and battery to 5 when never saved.
			money = PlayerPrefs.GetInt("money");
		} else { money = 0; }
		if(PlayerPrefs.HasKey("battery")) {
			battery = PlayerPrefs.GetInt("battery");
		} else { battery = 5; }

	    // These two counters are only created with 0 in PlayerPrefs if missing. No field is loaded
	    // from them here.
	    if(!PlayerPrefs.HasKey("batteryConsumption")) {
	        PlayerPrefs.SetInt("batteryConsumption", 0);
	    }

	    if(!PlayerPrefs.HasKey("batteryIncome")) {
	        PlayerPrefs.SetInt("batteryIncome", 0);
	    }

		if(PlayerPrefs.HasKey("ivexp")) {
			ivexp = PlayerPrefs.GetInt("ivexp");
		} else { ivexp = 0; }
		if(PlayerPrefs.HasKey("hotexp")) {
			hotexp = PlayerPrefs.GetInt("hotexp");
		} else { hotexp = 0; }
		if(PlayerPrefs.HasKey("armexp")) {
			armexp = PlayerPrefs.GetInt("armexp");
		} else { armexp = 0; }
		if(PlayerPrefs.HasKey("bugexp")) {
			bugexp = PlayerPrefs.GetInt("bugexp");
		} else { bugexp = 0; }
		if(PlayerPrefs.HasKey("krazexp")) {
			krazexp = PlayerPrefs.GetInt("krazexp");
		} else { krazexp = 0; }
		if(PlayerPrefs.HasKey("strmexp")) {
			strmexp = PlayerPrefs.GetInt("strmexp");
		} else { strmexp = 0; }
		if(PlayerPrefs.HasKey("hornexp")) {
			hornexp = PlayerPrefs.GetInt("hornexp");
		} else { hornexp = 0; }
		if(PlayerPrefs.HasKey("rodexp")) {
			rodexp = PlayerPrefs.GetInt("rodexp");
		} else { rodexp = 0; }
		if(PlayerPrefs.HasKey("colexp")) {
			colexp = PlayerPrefs.GetInt("colexp");
		} else { colexp = 0; }
		// SumExp is recomputed from the nine loaded experience values on every start rather than
		// being read from storage.
		SumExp = ivexp + hotexp + armexp + bugexp + krazexp + strmexp + hornexp + rodexp + colexp;
		// CarLvl leaves its result in the shared field lvl. Each call must therefore be copied out
		// immediately, before the next call overwrites lvl.
		CarLvl(ivexp); ivLvl = lvl;
		CarLvl(hotexp); hotLvl = lvl;
		CarLvl(armexp); armLvl = lvl;
		CarLvl(bugexp); bugLvl = lvl;
		CarLvl(krazexp); krazLvl = lvl;
		CarLvl(strmexp); strmLvl = lvl;
		CarLvl(hornexp); hornLvl = lvl;
		CarLvl(rodexp); rodLvl = lvl;
		CarLvl(colexp); colLvl = lvl;

		// Five stats per car are loaded, each defaulting to 0 when missing.
		if(PlayerPrefs.HasKey("ivStat1")) {
			ivStat1 = PlayerPrefs.GetInt("ivStat1");
		} else { ivStat1 = 0; }
		if(PlayerPrefs.HasKey("ivStat2")) {
			ivStat2 = PlayerPrefs.GetInt("ivStat2");
		} else { ivStat2 = 0; }
		if(PlayerPrefs.HasKey("ivStat3")) {
			ivStat3 = PlayerPrefs.GetInt("ivStat3");
		} else { ivStat3 = 0; }
		if(PlayerPrefs.HasKey("ivStat4")) {
			ivStat4 = PlayerPrefs.GetInt("ivStat4");
		} else { ivStat4 = 0; }
		if(PlayerPrefs.HasKey("ivStat5")) {
			ivStat5 = PlayerPrefs.GetInt("ivStat5");
		} else { ivStat5 = 0; }
		if(PlayerPrefs.HasKey("hotStat1")) {
			hotStat1 = PlayerPrefs.GetInt("hotStat1");
		} else { hotStat1 = 0; }
		if(PlayerPrefs.HasKey("hotStat2")) {
			hotStat2 = PlayerPrefs.GetInt("hotStat2");
		} else { hotStat2 = 0; }
		if(PlayerPrefs.HasKey("hotStat3")) {
			hotStat3 = PlayerPrefs.GetInt("hotStat3");
		} else { hotStat3 = 0; }
		if(PlayerPrefs.HasKey("hotStat4")) {
			hotStat4 = PlayerPrefs.GetInt("hotStat4");
		} else { hotStat4 = 0; }
		if(PlayerPrefs.HasKey("hotStat5")) {
			hotStat5 = PlayerPrefs.GetInt("hotStat5");
		} else { hotStat5 = 0; }
		if(PlayerPrefs.HasKey("armStat1")) {
			armStat1 = PlayerPrefs.GetInt("armStat1");
		} else { armStat1 = 0; }
		if(PlayerPrefs.HasKey("armStat2")) {
			armStat2 = PlayerPrefs.GetInt("armStat2");
		} else { armStat2 = 0; }
		if(PlayerPrefs.HasKey("armStat3")) {
			armStat3 = PlayerPrefs.GetInt("armStat3");
		} else { armStat3 = 0; }
		if(PlayerPrefs.HasKey("armStat4")) {
			armStat4 = PlayerPrefs.GetInt("armStat4");
		} else { armStat4 = 0; }
		if(PlayerPrefs.HasKey("armStat5")) {
			armStat5 = PlayerPrefs.GetInt("armStat5");
		} else { armStat5 = 0; }
		if(PlayerPrefs.HasKey("bugStat1")) {
			bugStat1 = PlayerPrefs.GetInt("bugStat1");
		} else { bugStat1 = 0; }
		if(PlayerPrefs.HasKey("bugStat2")) {
			bugStat2 = PlayerPrefs.GetInt("bugStat2");
		} else { bugStat2 = 0; }
		if(PlayerPrefs.HasKey("bugStat3")) {
			bugStat3 = PlayerPrefs.GetInt("bugStat3");
		} else { bugStat3 = 0; }
		if(PlayerPrefs.HasKey("bugStat4")) {
			bugStat4 = PlayerPrefs.GetInt("bugStat4");
		} else { bugStat4 = 0; }
		if(PlayerPrefs.HasKey("bugStat5")) {
			bugStat5 = PlayerPrefs.GetInt("bugStat5");
		} else { bugStat5 = 0; }
		if(PlayerPrefs.HasKey("krazStat1")) {
			krazStat1 = PlayerPrefs.GetInt("krazStat1");
		} else { krazStat1 = 0; }
		if(PlayerPrefs.HasKey("krazStat2")) {
			krazStat2 = PlayerPrefs.GetInt("krazStat2");
		} else { krazStat2 = 0; }
		if(PlayerPrefs.HasKey("krazStat3")) {
			krazStat3 = PlayerPrefs.GetInt("krazStat3");
		} else { krazStat3 = 0; }
		if(PlayerPrefs.HasKey("krazStat4")) {
			krazStat4 = PlayerPrefs.GetInt("krazStat4");
		} else { krazStat4 = 0; }
		if(PlayerPrefs.HasKey("krazStat5")) {
			krazStat5 = PlayerPrefs.GetInt("krazStat5");
		} else { krazStat5 = 0; }
		if(PlayerPrefs.HasKey("strmStat1")) {
			strmStat1 = PlayerPrefs.GetInt("strmStat1");
		} else { strmStat1 = 0; }
		if(PlayerPrefs.HasKey("strmStat2")) {
			strmStat2 = PlayerPrefs.GetInt("strmStat2");
		} else { strmStat2 = 0; }
		if(PlayerPrefs.HasKey("strmStat3")) {
			strmStat3 = PlayerPrefs.GetInt("strmStat3");
		} else { strmStat3 = 0; }
		if(PlayerPrefs.HasKey("strmStat4")) {
			strmStat4 = PlayerPrefs.GetInt("strmStat4");
		} else { strmStat4 = 0; }
		if(PlayerPrefs.HasKey("strmStat5")) {
			strmStat5 = PlayerPrefs.GetInt("strmStat5");
		} else { strmStat5 = 0; }
		if(PlayerPrefs.HasKey("hornStat1")) {
			hornStat1 = PlayerPrefs.GetInt("hornStat1");
		} else { hornStat1 = 0; }
		if(PlayerPrefs.HasKey("hornStat2")) {
			hornStat2 = PlayerPrefs.GetInt("hornStat2");
		} else { hornStat2 = 0; }
		if(PlayerPrefs.HasKey("hornStat3")) {
			hornStat3 = PlayerPrefs.GetInt("hornStat3");
		} else { hornStat3 = 0; }
		if(PlayerPrefs.HasKey("hornStat4")) {
			hornStat4 = PlayerPrefs.GetInt("hornStat4");
		} else { hornStat4 = 0; }
		if(PlayerPrefs.HasKey("hornStat5")) {
			hornStat5 = PlayerPrefs.GetInt("hornStat5");
		} else { hornStat5 = 0; }
		if(PlayerPrefs.HasKey("rodStat1")) {
			rodStat1 = PlayerPrefs.GetInt("rodStat1");
		} else { rodStat1 = 0; }
		if(PlayerPrefs.HasKey("rodStat2")) {
			rodStat2 = PlayerPrefs.GetInt("rodStat2");
		} else { rodStat2 = 0; }
		if(PlayerPrefs.HasKey("rodStat3")) {
			rodStat3 = PlayerPrefs.GetInt("rodStat3");
		} else { rodStat3 = 0; }
		if(PlayerPrefs.HasKey("rodStat4")) {
			rodStat4 = PlayerPrefs.GetInt("rodStat4");
		} else { rodStat4 = 0; }
		if(PlayerPrefs.HasKey("rodStat5")) {
			rodStat5 = PlayerPrefs.GetInt("rodStat5");
		} else { rodStat5 = 0; }
		if(PlayerPrefs.HasKey("colStat1")) {
			colStat1 = PlayerPrefs.GetInt("colStat1");
		} else { colStat1 = 0; }
		if(PlayerPrefs.HasKey("colStat2")) {
			colStat2 = PlayerPrefs.GetInt("colStat2");
		} else { colStat2 = 0; }
		if(PlayerPrefs.HasKey("colStat3")) {
			colStat3 = PlayerPrefs.GetInt("colStat3");
		} else { colStat3 = 0; }
		if(PlayerPrefs.HasKey("colStat4")) {
			colStat4 = PlayerPrefs.GetInt("colStat4");
		} else { colStat4 = 0; }
		if(PlayerPrefs.HasKey("colStat5")) {
			colStat5 = PlayerPrefs.GetInt("colStat5");
		} else { colStat5 = 0; }
		// CurrentCarTTH runs only after all the stat fields, the experience levels and the
		// selected car are loaded, so it sees the restored values.
		CurrentCarTTH();

		// Score defaults to 0.
		if(PlayerPrefs.HasKey("score")) {
			score = PlayerPrefs.GetInt("score");
		} else { score = 0; }

	    // The kill counter is created with 0 if missing. The achievement code at the end reads it
	    // directly from PlayerPrefs.
	    if(!PlayerPrefs.HasKey("tankKills")) {
	        PlayerPrefs.SetInt("tankKills", 0);
	    }

		// The ad counter and bonus counts default to 0. The three bonus modes default to 1, 100
		// and 1 respectively.
		if(PlayerPrefs.HasKey("Addcount")) {
			Addcount = PlayerPrefs.GetInt("Addcount");
		} else { Addcount = 0; }
		if(PlayerPrefs.HasKey("bonus1")) {
			bonus1 = PlayerPrefs.GetInt("bonus1");
		} else { bonus1 = 0; }
		if(PlayerPrefs.HasKey("bonus2")) {
			bonus2 = PlayerPrefs.GetInt("bonus2");
		} else { bonus2 = 0; }
		if(PlayerPrefs.HasKey("bonus3")) {
			bonus3 = PlayerPrefs.GetInt("bonus3");
		} else { bonus3 = 0; }
		if(PlayerPrefs.HasKey("bonus4")) {
			bonus4 = PlayerPrefs.GetInt("bonus4");
		} else { bonus4 = 0; }
		if(PlayerPrefs.HasKey("bonus5")) {
			bonus5 = PlayerPrefs.GetInt("bonus5");
		} else { bonus5 = 0; }
		if(PlayerPrefs.HasKey("bonus6")) {
			bonus6 = PlayerPrefs.GetInt("bonus6");
		} else { bonus6 = 0; }
		if(PlayerPrefs.HasKey("bon4mode")) {
			bon4mode = PlayerPrefs.GetInt("bon4mode");
		} else { bon4mode = 1; }
		if(PlayerPrefs.HasKey("bon5mode")) {
			bon5mode = PlayerPrefs.GetInt("bon5mode");
		} else { bon5mode = 100; }
		if(PlayerPrefs.HasKey("bon6mode")) {
			bon6mode = PlayerPrefs.GetInt("bon6mode");
		} else { bon6mode = 1; }
		// These three calls come after every field is loaded. They also run before the daily bonus
		// below, so they see bonus1 as it was before any increment.
		Activ();
		Tun();
		levselect();
		// timeScale is reset to 1 so the menu runs at normal speed even if a previous scene left
		// it at another value.
		Time.timeScale = 1f;
		PanelOn = false;
		tap=false;
		// The AudioSource is taken from this same GameObject.
		audio = GetComponent<AudioSource>();
		// Both move steps are one ninetieth of the screen width. At 1080 pixels that is 12.
		movex = 0.011111111f * Screen.width;
		movey = 0.011111111f * Screen.width;

		
		// A bonus is given only when a previous day was recorded and differs from today. For
		// example, stored day 45 and today 46 adds 1 to bonus1, saves it and shows DayBonus. A
		// first launch grants nothing. Only the day-of-year number is compared, not the year.
		if (PlayerPrefs.HasKey ("LastDay")) {
			if (PlayerPrefs.GetInt ("LastDay") != DateTime.Now.DayOfYear) {
				bonus1+=1;
				PlayerPrefs.SetInt("bonus1", bonus1);
				DayBonus.SetActive(true);
				Arrow.SetActive(false);
			}
		}
		// Today's day is saved on every start, so reopening the menu on the same day grants no
		// further bonus.
		PlayerPrefs.SetInt ("LastDay", DateTime.Now.DayOfYear);
		//create client configuration
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.EnableSavedGames()
			.Build();
		
		//initialize the Play Games platform
		PlayGamesPlatform.InitializeInstance(config);
		
		//activate the Play Games platform
		PlayGamesPlatform.Activate();

		// Sign-in is attempted only when the flag is on and some network is reachable. Otherwise
		// GPgamepad keeps whatever state it already has.
		if (GPSauthenticate && (Application.internetReachability != NetworkReachability.NotReachable)) {
			// authenticate user:
			Social.localUser.Authenticate((bool success) => {
				// The callback runs when sign-in finishes. Success shows GPgamepad and calls
				// Purchaser.Instace.WriteUpdatedScore. Failure hides GPgamepad.
				if (success) {
					GPgamepad.SetActive(true);
					Purchaser.Instace.WriteUpdatedScore();
				} else {
					GPgamepad.SetActive(false);
				}
			});
		}
		
		//achievments  
		if (PlayerPrefs.GetInt("tankKills") >= 10) {
			// At 10 or more kills, progress is reported as 100. Both callbacks are empty, so the
			// outcome of the report is ignored.
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {
			});
		} else {
			// Below 10 kills, progress is kills times 10. For example, 3 kills reports 30 and 0
			// kills reports 0.
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", (float)PlayerPrefs.GetInt("tankKills")*10.0f, (bool success) => {
			});
		}
		
	}
}
