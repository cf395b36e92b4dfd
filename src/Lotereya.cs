/*
 * Runs a queue of random prize draws, one draw per frame, for the car chosen in CarSelect. Other
 * code raises the static lots count, and Update spends it one unit per frame. Each draw rolls 1 to
 * 20: six outcomes go to P1–P6, which each try one paint value, and the other fourteen go to OLD.
 * A paint method looks up the MainMenu static and PlayerPrefs key for the current car and slot and
 * switches it from -1 to 0; if the value is anything else, it falls back to OLD, which pays out
 * either money or bonus5. Every payout is saved to PlayerPrefs at once and signalled by activating
 * one of the assigned GameObjects.
 */
using UnityEngine; 

/// <summary>
/// The reward objects are assigned in the Inspector. Because lots is static, every enabled instance
/// of this component reads and decrements the same counter in its own Update.
/// </summary>
public class Lotereya : MonoBehaviour {

  /// <summary>
  /// Number of draws still queued. Being static, any script can add to it without a reference to
  /// this component. Update takes one per frame while it is above zero, so zero or a negative value
  /// means no draws happen.
  /// </summary>
  public static int lots;

  public GameObject getnew; 
  /// <summary>
  /// Objects activated when P1 to P6 succeed: p1 goes with the ...Paint2 values, p2 with ...Paint3,
  /// and so on up to p6 with ...Paint7. This class only ever sets them active, never inactive.
  /// </summary>
  public GameObject p1; 
  public GameObject p2; 
  public GameObject p3; 
  public GameObject p4; 
  public GameObject p5; 
  public GameObject p6; 
  /// <summary>
  /// Activated by OLD when it adds 100 to MainMenu.money.
  /// </summary>
  public GameObject money;
  /// <summary>
  /// Activated by OLD when it adds 30 to MainMenu.bonus5.
  /// </summary>
  public GameObject regen;

  // Use this for initialization 
    void Start () {
		
	}

  #region Fun  
  /// <summary>
  /// Makes one draw per frame rather than all queued draws at once. With lots = 3, the draws land
  /// on three consecutive frames as lots goes 3 → 2 → 1 → 0, and Update then does nothing until
  /// lots is raised again.
  /// </summary>
  void Update () {
    if(lots > 0){ 
      // Written on every frame that draws; this class never sets it back.
      Slowmo.Slow = 100;
      // The integer overload of Random.Range excludes its upper bound, so this yields 1 to 20 with
      // equal odds. Cases 1–6 (30% together) each try one paint slot at 5% apiece, and cases 7–20
      // (70%) go straight to OLD.
      switch (Random.Range(1, 21)) {
        case 1: 
          P1(); 
          break; 
        case 2: 
          P2(); 
          break;
        case 3: 
          P3(); 
          break;
        case 4: 
          P4(); 
          break;
        case 5: 
          P5(); 
          break;
        case 6: 
          P6(); 
          break; 
        // Fourteen of the twenty outcomes share this path. With OLD's own 50/50 split, money and
        // bonus5 each come out 35% of the time, before paint fallbacks are added.
        case 7: 
          OLD(); 
          break;
        case 8: 
          OLD(); 
          break;
        case 9: 
          OLD(); 
          break;
        case 10: 
          OLD(); 
          break;
        case 11: 
          OLD(); 
          break;
        case 12: 
          OLD(); 
          break;
        case 13: 
          OLD(); 
          break;
        case 14: 
          OLD(); 
          break;
        case 15: 
          OLD(); 
          break;
        case 16: 
          OLD(); 
          break;
        case 17: 
          OLD(); 
          break;
        case 18: 
          OLD(); 
          break;
        case 19: 
          OLD(); 
          break;
        case 20: 
          OLD(); 
          break;        
      }
      // Decremented once per frame, after the reward is applied, whatever the draw produced.
      lots -= 1;
    }
  }

  /// <summary>
  /// Tries the first paint reward for CarSelect.carnumber, using the ...Paint2 values. Only car
  /// numbers 1 to 8 and 13 have a branch. For any other number nothing changes and no object is
  /// shown, though Update still spends the draw.
  /// </summary>
  public void P1(){
    // The car checks are separate ifs, but they all compare the same carnumber against different
    // constants, so at most one matches per call.
    if(CarSelect.carnumber == 1){
      // Only -1 passes this check. Any other value, including the 0 written by an earlier win,
      // sends the draw to OLD, so money or bonus5 is paid instead.
      if(MainMenu.IvPaint2 == -1){ 
        // The PlayerPrefs key and the MainMenu static are updated together to keep the stored
        // value and the in-memory copy equal. Updating only the static would be lost on restart.
        // Updating only PlayerPrefs would let the same slot be won again this session, because the
        // -1 check reads the static.
        PlayerPrefs.SetInt ("IvPaint2", 0); 
        MainMenu.IvPaint2 = 0; 
        p1.SetActive(true); 
      } 
      else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 2){
      if(MainMenu.HotPaint2 == -1){ 
        PlayerPrefs.SetInt("HotPaint2", 0); 
        MainMenu.HotPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 3){
      if(MainMenu.ArmPaint2 == -1){
        PlayerPrefs.SetInt("ArmPaint2", 0); 
        MainMenu.ArmPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 4){
      if(MainMenu.BugPaint2 == -1){ 
        PlayerPrefs.SetInt("BugPaint2", 0); 
        MainMenu.BugPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 5){
      if(MainMenu.KrazPaint2 == -1){ 
        PlayerPrefs.SetInt("KrazPaint2", 0); 
        MainMenu.KrazPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 
    if(CarSelect.carnumber == 6){
      if(MainMenu.StrmPaint2 == -1){ 
        PlayerPrefs.SetInt("StrmPaint2", 0); 
        MainMenu.StrmPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 7){
      if(MainMenu.HornPaint2 == -1){ 
        PlayerPrefs.SetInt("HornPaint2", 0); 
        MainMenu.HornPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 8){
      if(MainMenu.RodPaint2 == -1){ 
        PlayerPrefs.SetInt("RodPaint2", 0); 
        MainMenu.RodPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }
    // Car 13 has a branch here but 9 to 12 do not, so those car numbers get nothing from this
    // method.
    if(CarSelect.carnumber == 13){
      if(MainMenu.ColPaint2 == -1){ 
        PlayerPrefs.SetInt("ColPaint2", 0); 
        MainMenu.ColPaint2 = 0; 
        p1.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

  }

  /// <summary>
  /// Same pattern as P1 for the second paint reward: it reads and writes the ...Paint3 value for
  /// the current car and shows p2 on success.
  /// </summary>
  public void P2(){
    if(CarSelect.carnumber == 1){ 
      if(MainMenu.IvPaint3 == -1){ 
        PlayerPrefs.SetInt ("IvPaint3", 0); 
        MainMenu.IvPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 2){
      if(MainMenu.HotPaint3 == -1){ 
        PlayerPrefs.SetInt("HotPaint3", 0); 
        MainMenu.HotPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 3){
      if(MainMenu.ArmPaint3 == -1){
        PlayerPrefs.SetInt("ArmPaint3", 0); 
        MainMenu.ArmPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 4){
      if(MainMenu.BugPaint3 == -1){ 
        PlayerPrefs.SetInt("BugPaint3", 0); 
        MainMenu.BugPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 5){
      if(MainMenu.KrazPaint3 == -1){
        PlayerPrefs.SetInt("KrazPaint3", 0); 
        MainMenu.KrazPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 
    
    if(CarSelect.carnumber == 6){
      if(MainMenu.StrmPaint3 == -1){ 
        PlayerPrefs.SetInt("StrmPaint3", 0); 
        MainMenu.StrmPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 7){
      if(MainMenu.HornPaint3 == -1){ 
        PlayerPrefs.SetInt("HornPaint3", 0); 
        MainMenu.HornPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 8){
      if(MainMenu.RodPaint3 == -1){ 
        PlayerPrefs.SetInt("RodPaint3", 0); 
        MainMenu.RodPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }
    if(CarSelect.carnumber == 13){
      if(MainMenu.ColPaint3 == -1){ 
        PlayerPrefs.SetInt("ColPaint3", 0); 
        MainMenu.ColPaint3 = 0; 
        p2.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

  }

  /// <summary>
  /// Same pattern as P1, using the ...Paint4 value and showing p3.
  /// </summary>
  public void P3(){
    if(CarSelect.carnumber == 1){ 
      if(MainMenu.IvPaint4 == -1){ 
        PlayerPrefs.SetInt ("IvPaint4", 0); 
        MainMenu.IvPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 2){
      if(MainMenu.HotPaint4 == -1){ 
        PlayerPrefs.SetInt("HotPaint4", 0); 
        MainMenu.HotPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 3){
      if(MainMenu.ArmPaint4 == -1){
        PlayerPrefs.SetInt("ArmPaint4", 0); 
        MainMenu.ArmPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 4){
      if(MainMenu.BugPaint4 == -1){ 
        PlayerPrefs.SetInt("BugPaint4", 0); 
        MainMenu.BugPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 5){
      if(MainMenu.KrazPaint4 == -1){
        PlayerPrefs.SetInt("KrazPaint4", 0); 
        MainMenu.KrazPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 
    
    if(CarSelect.carnumber == 6){
      if(MainMenu.StrmPaint4 == -1){ 
        PlayerPrefs.SetInt("StrmPaint4", 0); 
        MainMenu.StrmPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 7){
      if(MainMenu.HornPaint4 == -1){ 
        PlayerPrefs.SetInt("HornPaint4", 0); 
        MainMenu.HornPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 8){
      if(MainMenu.RodPaint4 == -1){ 
        PlayerPrefs.SetInt("RodPaint4", 0); 
        MainMenu.RodPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 13){
      if(MainMenu.ColPaint4 == -1){ 
        PlayerPrefs.SetInt("ColPaint4", 0); 
        MainMenu.ColPaint4 = 0; 
        p3.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

  }

  /// <summary>
  /// Same pattern as P1, using the ...Paint5 value and showing p4.
  /// </summary>
  public void P4(){
    if(CarSelect.carnumber == 1){ 
      if(MainMenu.IvPaint5 == -1){ 
        PlayerPrefs.SetInt ("IvPaint5", 0); 
        MainMenu.IvPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      }
    }

    if(CarSelect.carnumber == 2){
      if(MainMenu.HotPaint5 == -1){ 
        PlayerPrefs.SetInt("HotPaint5", 0); 
        MainMenu.HotPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 3){
      if(MainMenu.ArmPaint5 == -1){
        PlayerPrefs.SetInt("ArmPaint5", 0); 
        MainMenu.ArmPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 4){
      if(MainMenu.BugPaint5 == -1){ 
        PlayerPrefs.SetInt("BugPaint5", 0); 
        MainMenu.BugPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 5){
      if(MainMenu.KrazPaint5 == -1){
        PlayerPrefs.SetInt("KrazPaint5", 0); 
        MainMenu.KrazPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 
    
    if(CarSelect.carnumber == 6){
      if(MainMenu.StrmPaint5 == -1){ 
        PlayerPrefs.SetInt("StrmPaint5", 0); 
        MainMenu.StrmPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 7){
      if(MainMenu.HornPaint5 == -1){ 
        PlayerPrefs.SetInt("HornPaint5", 0); 
        MainMenu.HornPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 8){
      if(MainMenu.RodPaint5 == -1){ 
        PlayerPrefs.SetInt("RodPaint5", 0); 
        MainMenu.RodPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 13){
      if(MainMenu.ColPaint5 == -1){ 
        PlayerPrefs.SetInt("ColPaint5", 0); 
        MainMenu.ColPaint5 = 0; 
        p4.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

  }

  /// <summary>
  /// Same pattern as P1, using the ...Paint6 value and showing p5.
  /// </summary>
  public void P5(){
    if(CarSelect.carnumber == 1){ 
      if(MainMenu.IvPaint6 == -1){ 
        PlayerPrefs.SetInt ("IvPaint6", 0); 
        MainMenu.IvPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 2){
      if(MainMenu.HotPaint6 == -1){ 
        PlayerPrefs.SetInt("HotPaint6", 0); 
        MainMenu.HotPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 3){
      if(MainMenu.ArmPaint6 == -1){
        PlayerPrefs.SetInt("ArmPaint6", 0); 
        MainMenu.ArmPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 4){
      if(MainMenu.BugPaint6 == -1){ 
        PlayerPrefs.SetInt("BugPaint6", 0); 
        MainMenu.BugPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 5){
      if(MainMenu.KrazPaint6 == -1){
        PlayerPrefs.SetInt("KrazPaint6", 0); 
        MainMenu.KrazPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 
    
    if(CarSelect.carnumber == 6){
      if(MainMenu.StrmPaint6 == -1){ 
        PlayerPrefs.SetInt("StrmPaint6", 0); 
        MainMenu.StrmPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 7){
      if(MainMenu.HornPaint6 == -1){ 
        PlayerPrefs.SetInt("HornPaint6", 0); 
        MainMenu.HornPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 8){
      if(MainMenu.RodPaint6 == -1){ 
        PlayerPrefs.SetInt("RodPaint6", 0); 
        MainMenu.RodPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }
    if(CarSelect.carnumber == 13){
      if(MainMenu.ColPaint6 == -1){ 
        PlayerPrefs.SetInt("ColPaint6", 0); 
        MainMenu.ColPaint6 = 0; 
        p5.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

  }

  /// <summary>
  /// Same pattern as P1, using the ...Paint7 value and showing p6. Together, P1–P6 cover values 2
  /// through 7 for each listed car.
  /// </summary>
  public void P6(){
    if(CarSelect.carnumber == 1){ 
      if(MainMenu.IvPaint7 == -1){ 
        PlayerPrefs.SetInt ("IvPaint7", 0); 
        MainMenu.IvPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 2){
      if(MainMenu.HotPaint7 == -1){ 
        PlayerPrefs.SetInt("HotPaint7", 0); 
        MainMenu.HotPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 3){
      if(MainMenu.ArmPaint7 == -1){
        PlayerPrefs.SetInt("ArmPaint7", 0); 
        MainMenu.ArmPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 4){
      if(MainMenu.BugPaint7 == -1){ 
        PlayerPrefs.SetInt("BugPaint7", 0); 
        MainMenu.BugPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 5){
      if(MainMenu.KrazPaint7 == -1){
        PlayerPrefs.SetInt("KrazPaint7", 0); 
        MainMenu.KrazPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 
    
    if(CarSelect.carnumber == 6){
      if(MainMenu.StrmPaint7 == -1){ 
        PlayerPrefs.SetInt("StrmPaint7", 0); 
        MainMenu.StrmPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 7){
      if(MainMenu.HornPaint7 == -1){ 
        PlayerPrefs.SetInt("HornPaint7", 0); 
        MainMenu.HornPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    } 

    if(CarSelect.carnumber == 8){
      if(MainMenu.RodPaint7 == -1){ 
        PlayerPrefs.SetInt("RodPaint7", 0); 
        MainMenu.RodPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

    if(CarSelect.carnumber == 13){
      if(MainMenu.ColPaint7 == -1){ 
        PlayerPrefs.SetInt("ColPaint7", 0); 
        MainMenu.ColPaint7 = 0; 
        p6.SetActive(true); 
      } else { 
        OLD(); 
      } 
    }

  }

  /// <summary>
  /// Fallback reward, called directly by Update and by P1–P6 when the rolled slot is not -1. Every
  /// call pays one of its two rewards.
  /// </summary>
  public void OLD(){ 
    // Range(1, 3) returns 1 or 2 with equal chance, so money and bonus5 are each picked half the
    // time.
    switch (Random.Range(1, 3)) {
      case 1: 
        // Example: with money at 250, this makes 350 and saves 350. The total is saved at once, so
        // it persists even if the game quits before another save.
        MainMenu.money += 100; 
        PlayerPrefs.SetInt("money", MainMenu.money); 
        money.SetActive(true); 
        break; 
      case 2: 
        // bonus5 grows by 30 per hit, for example 0 → 30 → 60 over two hits, and is saved the same
        // way as money.
        MainMenu.bonus5 += 30; 
        PlayerPrefs.SetInt("bonus5", MainMenu.bonus5); 
        regen.SetActive(true); 
        break;
    } 
  } 
  #endregion  

  /// <summary>
  /// Public static, so other scripts can read it as Lotereya.Limit without an instance.
  /// </summary>
  public static int Limit = 120;
}
