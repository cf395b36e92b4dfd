/*
 * Drives the garage part of the menu screen. It steps and labels the settings of bonuses 4 to 6,
 * prices and highlights the selected bonus slot, shows the selected car with its art and fuel,
 * turns experience into a level, and rewards a finished ad. State lives in fields of the class:
 * CarSelect.carnumber picks the car and curbonus picks the bonus. Each method copies the matching
 * per-car or per-bonus values into shared cur* fields or UI objects. BonusMode saves the changed
 * mode to PlayerPrefs and then calls BonusModeText, so label, arrows, price and slot position
 * follow the new mode, and Activ calls Petol so fuel matches the car it shows.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

public partial class MainMenu : MonoBehaviour {

	public static bool GPSauthenticate = true;
	public static int MAXpetrol = 300;

	public static bool checkRus = true;

	/// <summary>
	/// One field per car prefix for each paint slot from 2 to 7, all starting at -1; the nine
	/// prefixes are the same ones used by the stat and petrol fields in CurrentCarTTH and Petol.
	/// </summary>
	public static int IvPaint2 = -1;
	public static int HotPaint2 = -1;
	public static int ArmPaint2 = -1;
	public static int BugPaint2 = -1;
	public static int KrazPaint2 = -1;
	public static int StrmPaint2 = -1;
	public static int HornPaint2 = -1;
	public static int RodPaint2 = -1;
	public static int ColPaint2 = -1;

	public static int IvPaint3 = -1;
	public static int HotPaint3 = -1;
	public static int ArmPaint3 = -1;
	public static int BugPaint3 = -1;
	public static int KrazPaint3 = -1;
	public static int StrmPaint3 = -1;
	public static int HornPaint3 = -1;
	public static int RodPaint3 = -1;
	public static int ColPaint3 = -1;

	public static int IvPaint4 = -1;
	public static int HotPaint4 = -1;
	public static int ArmPaint4 = -1;
	public static int BugPaint4 = -1;
	public static int KrazPaint4 = -1;
	public static int StrmPaint4 = -1;
	public static int HornPaint4 = -1;
	public static int RodPaint4 = -1;
	public static int ColPaint4 = -1;

	public static int IvPaint5 = -1;
	public static int HotPaint5 = -1;
	public static int ArmPaint5 = -1;
	public static int BugPaint5 = -1;
	public static int KrazPaint5 = -1;
	public static int StrmPaint5 = -1;
	public static int HornPaint5 = -1;
	public static int RodPaint5 = -1;
	public static int ColPaint5 = -1;

	public static int IvPaint6 = -1;
	public static int HotPaint6 = -1;
	public static int ArmPaint6 = -1;
	public static int BugPaint6 = -1;
	public static int KrazPaint6 = -1;
	public static int StrmPaint6 = -1;
	public static int HornPaint6 = -1;
	public static int RodPaint6 = -1;
	public static int ColPaint6 = -1;

	public static int IvPaint7 = -1;
	public static int HotPaint7 = -1;
	public static int ArmPaint7 = -1;
	public static int BugPaint7 = -1;
	public static int KrazPaint7 = -1;
	public static int StrmPaint7 = -1;
	public static int HornPaint7 = -1;
	public static int RodPaint7 = -1;
	public static int ColPaint7 = -1;

	/// <summary>
	/// Per-car upgrade fields grouped by the same prefixes, with no strm entries, each starting at
	/// -1.
	/// </summary>
	public static int IvBK = -1;
	public static int IvKarkas = -1;
	public static int IvBullets = -1;
	public static int HotNitro = -1;
	public static int HotMinigun = -1;
	public static int HotSport = -1;
	public static int ArmArmor = -1;
	public static int ArmTaran = -1;
	public static int ArmRadar = -1;
	public static int BugMiniLenta = -1;
	public static int BugMaxLenta = -1;
	public static int BugAngle = -1;
	public static int KrazRepair = -1;
	public static int KrazEngine = -1;
	public static int KrazLaser = -1;
	public static int KrazBlade = -1;
	public static int HornThorns = -1;
	public static int HornNozzle = -1;
	public static int HornDoorguns = -1;
	public static int HornRegen = -1;
	public static int RodDragon = -1;
	public static int RodHeatAccumulator = -1;
	public static int RodRadiator = -1;
	public static int RodBumper = -1;
	public static int ColSafe = -1;
	public static int ColArmor = -1;
	public static int ColLoopholes = -1;
	public static int ColTargeting = -1;


	/// <summary>
	/// Moves the setting of the selected bonus one step along a fixed ladder. Bonus 4 runs 1000, 9,
	/// 4, 1; bonus 5 runs 0, 50, 80, 100; bonus 6 runs 0, 1. A move of 1 steps right. On the middle
	/// steps any other value steps left, while the top step moves back only on exactly -1. A step
	/// past either end leaves the value as is. Example: bon5mode 50 with move -1 becomes 0.
	/// </summary>
	void BonusMode(int move){
		if (curbonus == 4) {
			if (bon4mode == 1000) {
				if (move == 1) {
					bon4mode = 9;
				}
			} else if (bon4mode == 9) {
				if (move == 1) {
					bon4mode = 4;
				} else {
					bon4mode = 1000;
				}
			} else if (bon4mode == 4) {
				if (move == 1) {
					bon4mode = 1;
				} else {
					bon4mode = 9;
				}
			} else if (bon4mode == 1) {
				if (move == -1) {
					bon4mode = 4;
				}
			}
			// Saved on every call for this bonus, even when the move changed nothing.
			PlayerPrefs.SetInt ("bon4mode", bon4mode);
		}
		if (curbonus == 5) {
			if (bon5mode == 0) {
				if (move == 1) {
					bon5mode = 50;
				}
			} else if (bon5mode == 50) {
				if (move == 1) {
					bon5mode = 80;
				} else {
					bon5mode = 0;
				}
			} else if (bon5mode == 80) {
				if (move == 1) {
					bon5mode = 100;
				} else {
					bon5mode = 50;
				}
			} else if (bon5mode == 100) {
				if (move == -1) {
					bon5mode = 80;
				}
			}
			PlayerPrefs.SetInt ("bon5mode", bon5mode);
		}
		if (curbonus == 6) {
			if (bon6mode == 0) {
				if (move == 1) {
					bon6mode = 1;
				}
			} else if (bon6mode == 1) {
				if (move == -1) {
					bon6mode = 0;
				}
			}
			PlayerPrefs.SetInt ("bon6mode", bon6mode);
		}
		// The refresh runs after the save so the label, arrows, price and slot show the new mode.
		BonusModeText();
	}

	/// <summary>
	/// Rebuilds the bonus panel from curbonus and the three mode fields, writing UI objects,
	/// bonusprice and the slot marker position; it saves nothing.
	/// </summary>
	void BonusModeText(){
		// Black is the default, and the off step of each ladder tints it dark red further down;
		// resetting here keeps an earlier dark red from carrying over.
		TextBonus.GetComponent<Text> ().color = new Color (0, 0, 0);

		// Bonuses 0 to 3 have no modes, so arrows, label and settings panel are hidden; any other
		// curbonus turns all three on before the checks below switch off the arrow at an end.
		if (curbonus == 0 | curbonus == 1 | curbonus == 2 | curbonus == 3) {
			LbonArrow.SetActive (false);
			RbonArrow.SetActive (false);
			TextBonus.GetComponent<Text> ().text = string.Empty;
			bonusSettings.SetActive (false);
		} else {
			LbonArrow.SetActive (true);
			RbonArrow.SetActive (true);
			bonusSettings.SetActive (true);
		}

		// The arrow that would step past an end is hidden: left at 1000 (shown as off), right at
		// 1; bonuses 5 and 6 follow the same pattern.
		if (curbonus == 4) {
			if (bon4mode == 1000) {
				TextBonus.GetComponent<Text> ().color = new Color (0.3f, 0, 0);
				LbonArrow.SetActive (false);
			}
			if (bon4mode == 1000) {
				// rus 1 selects the Russian label; any other value gives English.
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "выкл";
				} else {
					TextBonus.GetComponent<Text> ().text = "off";
				}
			}
			if (bon4mode == 9) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "активен если много врагов";
				} else {
					TextBonus.GetComponent<Text> ().text = "active if there are many enemies";
				}
			}
			if (bon4mode == 4) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "активен если несколько врагов";
				} else {
					TextBonus.GetComponent<Text> ().text = "active if there are several enemies";
				}
			}
			if (bon4mode == 1) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "активен если есть враги";
				} else {
					TextBonus.GetComponent<Text> ().text = "active if there are enemies";
				}
			}
			if (bon4mode == 1) {
				RbonArrow.SetActive (false);
			}
		}
		if (curbonus == 5) {
			if (bon5mode == 0) {
				TextBonus.GetComponent<Text> ().color = new Color (0.3f, 0, 0);
				LbonArrow.SetActive (false);
			}
			if (bon5mode == 0) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "выкл";
				} else {
					TextBonus.GetComponent<Text> ().text = "off";
				}
			}
			if (bon5mode == 50) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "работает если прочность ниже 50%";
				} else {
					TextBonus.GetComponent<Text> ().text = "active if hp is below 50%";
				}
			}
			if (bon5mode == 80) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "работает если прочность ниже 80%";
				} else {
					TextBonus.GetComponent<Text> ().text = "active if hp is below 80%";
				}
			}
			if (bon5mode == 100) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "работает если прочность ниже 100%";
				} else {
					TextBonus.GetComponent<Text> ().text = "active if hp is below 100%";
				}
			}
			if (bon5mode == 100) {
				RbonArrow.SetActive (false);
			}
		}
		if (curbonus == 6) {
			if (bon6mode == 0) {
				TextBonus.GetComponent<Text> ().color = new Color (0.3f, 0, 0);
				LbonArrow.SetActive (false);
			}
			if (bon6mode == 0) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "выкл";
				} else {
					TextBonus.GetComponent<Text> ().text = "off";
				}
			}
			if (bon6mode == 1) {
				if (rus == 1) {
					TextBonus.GetComponent<Text> ().text = "вкл";
				} else {
					TextBonus.GetComponent<Text> ().text = "on";
				}
			}
			if (bon6mode == 1) {
				RbonArrow.SetActive (false);
			}
		}


		// Price of the selected bonus; 0 for curbonus 0 or anything outside 1 to 6.
		if (curbonus == 1) {
			bonusprice = bon1p;
		} else if (curbonus == 2) {
			bonusprice = bon2p;
		} else if (curbonus == 3) {
			bonusprice = bon3p;
		} else if (curbonus == 4) {
			bonusprice = bon4p;
		} else if (curbonus == 5) {
			bonusprice = bon5p;
		} else if (curbonus == 6) {
			bonusprice = bon6p;
		} else {
			bonusprice = 0;
		}

		// Slots form two columns of three: x 7.1 for bonuses 1 to 3 and x 5.9 for 4 to 6, with
		// rows at y -3.97, -5.1 and -6.22. Example: bonus 5 sits in the second row of the 5.9
		// column. Any other curbonus puts the marker at x 100, away from all six slots.
		if (curbonus == 1) {
			bonusslot.localPosition = new Vector3 (7.1f, -3.97f, 4.45f);
		} else if (curbonus == 2) {
			bonusslot.localPosition = new Vector3 (7.1f, -5.1f, 4.45f);
		} else if (curbonus == 3) {
			bonusslot.localPosition = new Vector3 (7.1f, -6.22f, 4.45f);
		} else if (curbonus == 4) {
			bonusslot.localPosition = new Vector3 (5.9f, -3.97f, 4.45f);
		} else if (curbonus == 5) {
			bonusslot.localPosition = new Vector3 (5.9f, -5.1f, 4.45f);
		} else if (curbonus == 6) {
			bonusslot.localPosition = new Vector3 (5.9f, -6.22f, 4.45f);
		} else {
			bonusslot.localPosition = new Vector3 (100, -6.22f, 4.45f);
		}
	}





	/// <summary>
	/// Shows the car chosen in CarSelect.carnumber. Every car model and art object is hidden first
	/// and only the selected pair is turned on, so an earlier choice does not stay visible.
	/// </summary>
	void Activ(){
		car1.gameObject.SetActive(false);
		car2.gameObject.SetActive(false);
		car3.gameObject.SetActive(false);
		car4.gameObject.SetActive(false);
		car5.gameObject.SetActive(false);
		car6.gameObject.SetActive(false);
		car7.gameObject.SetActive(false);
		car8.gameObject.SetActive(false);
		car13.gameObject.SetActive(false);

		art1.SetActive(false);
		art2.SetActive(false);
		art3.SetActive(false);
		art4.SetActive(false);
		art5.SetActive(false);
		art6.SetActive(false);
		art7.SetActive(false);
		art8.SetActive(false);
		art13.SetActive(false);

		page1.SetActive(false);
		page2.SetActive(false);
		// page 1 or 2 shows that page; any other value leaves both hidden.
		if (page == 1) {
			page1.SetActive(true);
		}else 
		if (page == 2) {
			page2.SetActive(true);
		}

		// The buy button appears only while car 13 is selected and colbuy is 0; the lock overlay
		// on car 13 depends on colbuy alone.
		if (CarSelect.carnumber == 13 & colbuy == 0) {
			BuyCar.SetActive (true);
		} else {
			BuyCar.SetActive (false);
		}

		if (colbuy == 0) {
			CarLocked13.SetActive (true);
		} else {
			CarLocked13.SetActive (false);
		}
		FADE.B = -250;
		FADE.pause = pause;
		// Brings curPetrol in line with the selected car before it is shown.
		Petol ();
		if (CarSelect.carnumber == 1) {
			// The slot marker moves 0.5 to the left per car in the order 1, 2, 3, 4, 5, 7, 8, 13,
			// from x 1.5 for car 1 down to -2 for car 13.
			slot.localPosition = new Vector3 (1.5f, -3.2f, 0);
			car1.gameObject.SetActive(true);
			art1.SetActive(true);
		}
		if (CarSelect.carnumber == 2) {
			slot.localPosition = new Vector3 (1, -3.2f, 0);
			car2.gameObject.SetActive(true);
			art2.SetActive(true);
		}
		if (CarSelect.carnumber == 3) {
			slot.localPosition = new Vector3 (0.5f, -3.2f, 0);
			car3.gameObject.SetActive(true);
			art3.SetActive(true);
		}
		if (CarSelect.carnumber == 4) {
			slot.localPosition = new Vector3 (0, -3.2f, 0);
			car4.gameObject.SetActive(true);
			art4.SetActive(true);
		}
		if (CarSelect.carnumber == 5) {
			slot.localPosition = new Vector3 (-0.5f, -3.2f, 0);
			car5.gameObject.SetActive(true);
			art5.SetActive(true);
		}
		if (CarSelect.carnumber == 7) {
			slot.localPosition = new Vector3 (-1f, -3.2f, 0);
			car7.gameObject.SetActive(true);
			art7.SetActive(true);
		}
		if (CarSelect.carnumber == 8) {
			slot.localPosition = new Vector3 (-1.5f, -3.2f, 0);
			car8.gameObject.SetActive(true);
			art8.SetActive(true);
		}
		if (CarSelect.carnumber == 13) {
			slot.localPosition = new Vector3 (-2f, -3.2f, 0);
			car13.gameObject.SetActive(true);
			art13.SetActive(true);
		}

	}

	/// <summary>
	/// Turns an experience total E into a level stored in lvl, using bands whose step size grows
	/// with E. Each band starts at the level the previous one ends on, so there are no jumps: 2000
	/// gives 10, 5000 gives 20, 10000 gives 30, 30000 gives 50, 100000 gives 100, 200000 gives 150,
	/// and 350000 gives 200.
	/// </summary>
	void CarLvl(int E){
		// Integer division drops the remainder. Example: E 4500 gives (4500-2000)/300 = 8, plus
		// 10, so level 18.
		if (E <= 2000) {
			// Division truncates toward zero, so E from -199 to 199 gives level 0 and lower values
			// give negative levels.
			lvl = E / 200;
		} else if (E <= 5000) {
			lvl = (E-2000) / 300 + 10;
		} else if (E <= 10000) {
			lvl = (E-5000) / 500 + 20;
		} else if (E <= 30000) {
			lvl = (E-10000) / 1000 + 30;
		} else if (E <= 100000) {
			lvl = (E-30000) / 1400 + 50;
		} else if (E <= 200000) {
			lvl = (E-100000) / 2000 + 100;
		} else if (E <= 350000) {
			lvl = (E-200000) / 3000 + 150;
		} else {
			// There is no cap: every further 7500 adds one level, so 365000 gives 202.
			lvl = (E-350000) / 7500 + 200;
		}

	}

	/// <summary>
	/// Totals the five stats of each of the nine cars into their *LvlStat fields, then copies the
	/// selected car's level, total and five stats into the cur* fields. The totals are rebuilt for
	/// every car on each call. A carnumber with no branch leaves the cur* fields as they were.
	/// </summary>
	void CurrentCarTTH(){
		ivLvlStat = ivStat1 + ivStat2 + ivStat3 + ivStat4 + ivStat5;
		hotLvlStat = hotStat1 + hotStat2 + hotStat3 + hotStat4 + hotStat5;
		armLvlStat = armStat1 + armStat2 + armStat3 + armStat4 + armStat5;
		bugLvlStat = bugStat1 + bugStat2 + bugStat3 + bugStat4 + bugStat5;
		krazLvlStat = krazStat1 + krazStat2 + krazStat3 + krazStat4 + krazStat5;
		strmLvlStat = strmStat1 + strmStat2 + strmStat3 + strmStat4 + strmStat5;
		hornLvlStat = hornStat1 + hornStat2 + hornStat3 + hornStat4 + hornStat5;
		rodLvlStat = rodStat1 + rodStat2 + rodStat3 + rodStat4 + rodStat5;
		colLvlStat =  colStat1 + colStat2 + colStat3 + colStat4 + colStat5;

		// Car numbers map to prefixes as 1 iv, 2 hot, 3 arm, 4 bug, 5 kraz, 6 strm, 7 horn, 8 rod
		// and 13 col; Petol uses the same mapping.
		if (CarSelect.carnumber == 1) {
			curLvl = ivLvl; 
			curLvlStat = ivLvlStat;
			curStat1 = ivStat1;
			curStat2 = ivStat2;
			curStat3 = ivStat3;
			curStat4 = ivStat4;
			curStat5 = ivStat5;
		}
		if (CarSelect.carnumber == 2) {
			curLvl = hotLvl; 
			curLvlStat = hotLvlStat;
			curStat1 = hotStat1;
			curStat2 = hotStat2;
			curStat3 = hotStat3;
			curStat4 = hotStat4;
			curStat5 = hotStat5;
		}
		if (CarSelect.carnumber == 3) {
			curLvl = armLvl; 
			curLvlStat = armLvlStat;
			curStat1 = armStat1;
			curStat2 = armStat2;
			curStat3 = armStat3;
			curStat4 = armStat4;
			curStat5 = armStat5;
		}
		if (CarSelect.carnumber == 4) {
			curLvl = bugLvl; 
			curLvlStat = bugLvlStat;
			curStat1 = bugStat1;
			curStat2 = bugStat2;
			curStat3 = bugStat3;
			curStat4 = bugStat4;
			curStat5 = bugStat5;
		}
		if (CarSelect.carnumber == 5) {
			curLvl = krazLvl; 
			curLvlStat = krazLvlStat;
			curStat1 = krazStat1;
			curStat2 = krazStat2;
			curStat3 = krazStat3;
			curStat4 = krazStat4;
			curStat5 = krazStat5;
		}
		if (CarSelect.carnumber == 6) {
			curLvl = strmLvl; 
			curLvlStat = strmLvlStat;
			curStat1 = strmStat1;
			curStat2 = strmStat2;
			curStat3 = strmStat3;
			curStat4 = strmStat4;
			curStat5 = strmStat5;
		}
		if (CarSelect.carnumber == 7) {
			curLvl = hornLvl; 
			curLvlStat = hornLvlStat;
			curStat1 = hornStat1;
			curStat2 = hornStat2;
			curStat3 = hornStat3;
			curStat4 = hornStat4;
			curStat5 = hornStat5;
		}
		if (CarSelect.carnumber == 8) {
			curLvl = rodLvl; 
			curLvlStat = rodLvlStat;
			curStat1 = rodStat1;
			curStat2 = rodStat2;
			curStat3 = rodStat3;
			curStat4 = rodStat4;
			curStat5 = rodStat5;
		}
		if (CarSelect.carnumber == 13) {
			curLvl = colLvl; 
			curLvlStat = colLvlStat;
			curStat1 = colStat1;
			curStat2 = colStat2;
			curStat3 = colStat3;
			curStat4 = colStat4;
			curStat5 = colStat5;
		}
	}

	/// <summary>
	/// Sets curPetrol from the selected car's fuel field.
	/// </summary>
	void Petol(){
		if (CarSelect.carnumber == 1) { 
			curPetrol = ivPetrol;
		}
		if (CarSelect.carnumber == 2) { 
			curPetrol = hotPetrol;
		}
		if (CarSelect.carnumber == 3) { 
			curPetrol = armPetrol;
		}
		if (CarSelect.carnumber == 4) { 
			curPetrol = bugPetrol;
		}
		if (CarSelect.carnumber == 5) { 
			curPetrol = krazPetrol;
		}
		if (CarSelect.carnumber == 6) { 
			curPetrol = strmPetrol;
		}
		if (CarSelect.carnumber == 7) { 
			curPetrol = hornPetrol;
		}
		if (CarSelect.carnumber == 8) { 
			curPetrol = rodPetrol;
		}
		if (CarSelect.carnumber == 13) { 
			curPetrol = colPetrol;
		}
		// Levels 5, 10, 15, 20 and 25 show zero fuel whatever the car; this override comes after
		// the per-car copy so it wins.
		if (level == 5 | level == 10 | level == 15 | level == 20 | level == 25) {
			curPetrol = 0;
		}
	}

	/// <summary>
	/// Result handler for a Unity Ads video. Only Finished grants anything: battery grows by 5 and
	/// is saved, the running total under batteryIncome grows by the same 5, and Addcount counts the
	/// rewarded view. Skipped and Failed only log.
	/// </summary>
	private void HandleShowResult(ShowResult result){
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("Video completed. User rewarded");
			int reward = 5;
			battery += reward;
			PlayerPrefs.SetInt("battery", battery);
			// PlayerPrefs.GetInt returns 0 for a missing key, so the first reward stores 5.
			PlayerPrefs.SetInt ("batteryIncome", PlayerPrefs.GetInt ("batteryIncome") + reward);
			if (rus == 1) {
				TextOpicanie.GetComponent<Text>().text = "успешно получены";
			} else {
				TextOpicanie.GetComponent<Text>().text = "successfully received";
			}
			Addcount++;
			PlayerPrefs.SetInt ("Addcount", Addcount);
			break;
		case ShowResult.Skipped:
			Debug.LogWarning("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError("Video failed to show.");
			break;
		}
	}
}
