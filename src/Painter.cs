/*
 * Shows one of eight paint variants for the selected car each time the object is enabled. OnEnable
 * uses CarSelect.carnumber to pick a PlayerPrefs key, loads that car's saved paint index into the
 * matching CarSelect static, and dispatches on it to one of the Paint0 to Paint7 methods. Each of
 * those methods activates exactly one of the paint0 to paint7 objects and deactivates the other
 * seven. For car number 2 with "HotPaint" saved as 3, CarSelect.HotPaint becomes 3 and only paint3
 * stays active. Car numbers without a block leave every paint object as it was.
 */
using UnityEngine;

public class Painter : MonoBehaviour
{
	
/// <summary>
/// The eight variant objects, indexed by the saved paint value. All eight must be assigned, since
/// every PaintN method calls SetActive on each of them.
/// </summary>
public GameObject paint0;
public GameObject paint1;
public GameObject paint2;
public GameObject paint3;
public GameObject paint4;
public GameObject paint5;
public GameObject paint6;
public GameObject paint7;

	
	/// <summary>
	/// Runs on every enable, not just once, so reopening this object picks up a paint index saved
	/// since the last time.
	/// </summary>
	void OnEnable()
	{

			// Each car block repeats the same three steps: read its own key, write the result into
			// its CarSelect static, then dispatch on that static. The blocks are separate ifs, but
			// only the one matching carnumber runs.
			if(CarSelect.carnumber==1){
			// With no saved key, the static is set to 0 rather than left alone, so an unsaved car
			// always shows paint0 even if the in-memory value was different.
			if(PlayerPrefs.HasKey("IvPaint")){
			CarSelect.IvPaint=PlayerPrefs.GetInt("IvPaint");
			} else {CarSelect.IvPaint=0; }
			// Only values 0 to 7 match a branch. Any other saved number calls no PaintN, so the
			// objects keep whatever active states they already had.
			if(CarSelect.IvPaint==0){Paint0();}
			if(CarSelect.IvPaint==1){Paint1();}
			if(CarSelect.IvPaint==2){Paint2();}
			if(CarSelect.IvPaint==3){Paint3();}
			if(CarSelect.IvPaint==4){Paint4();}
			if(CarSelect.IvPaint==5){Paint5();}
			if(CarSelect.IvPaint==6){Paint6();}
			if(CarSelect.IvPaint==7){Paint7();}
			}
				
			if(CarSelect.carnumber==2){
			if(PlayerPrefs.HasKey("HotPaint")){
			CarSelect.HotPaint=PlayerPrefs.GetInt("HotPaint");
			} else {CarSelect.HotPaint=0; }
			if(CarSelect.HotPaint==0){Paint0();}
			if(CarSelect.HotPaint==1){Paint1();}
			if(CarSelect.HotPaint==2){Paint2();}
			if(CarSelect.HotPaint==3){Paint3();}
			if(CarSelect.HotPaint==4){Paint4();}
			if(CarSelect.HotPaint==5){Paint5();}
			if(CarSelect.HotPaint==6){Paint6();}
			if(CarSelect.HotPaint==7){Paint7();}
			}	
			
			if(CarSelect.carnumber==3){
			if(PlayerPrefs.HasKey("ArmPaint")){
			CarSelect.ArmPaint=PlayerPrefs.GetInt("ArmPaint");
			} else {CarSelect.ArmPaint=0; }
			if(CarSelect.ArmPaint==0){Paint0();}
			if(CarSelect.ArmPaint==1){Paint1();}
			if(CarSelect.ArmPaint==2){Paint2();}
			if(CarSelect.ArmPaint==3){Paint3();}
			if(CarSelect.ArmPaint==4){Paint4();}
			if(CarSelect.ArmPaint==5){Paint5();}
			if(CarSelect.ArmPaint==6){Paint6();}
			if(CarSelect.ArmPaint==7){Paint7();}
			}			
			
			if(CarSelect.carnumber==4){
			if(PlayerPrefs.HasKey("BugPaint")){
			CarSelect.BugPaint=PlayerPrefs.GetInt("BugPaint");
			} else {CarSelect.BugPaint=0; }
			if(CarSelect.BugPaint==0){Paint0();}
			if(CarSelect.BugPaint==1){Paint1();}
			if(CarSelect.BugPaint==2){Paint2();}
			if(CarSelect.BugPaint==3){Paint3();}
			if(CarSelect.BugPaint==4){Paint4();}
			if(CarSelect.BugPaint==5){Paint5();}
			if(CarSelect.BugPaint==6){Paint6();}
			if(CarSelect.BugPaint==7){Paint7();}
			}				
			
			if(CarSelect.carnumber==5){
			if(PlayerPrefs.HasKey("KrazPaint")){
			CarSelect.KrazPaint=PlayerPrefs.GetInt("KrazPaint");
			} else {CarSelect.KrazPaint=0; }
			if(CarSelect.KrazPaint==0){Paint0();}
			if(CarSelect.KrazPaint==1){Paint1();}
			if(CarSelect.KrazPaint==2){Paint2();}
			if(CarSelect.KrazPaint==3){Paint3();}
			if(CarSelect.KrazPaint==4){Paint4();}
			if(CarSelect.KrazPaint==5){Paint5();}
			if(CarSelect.KrazPaint==6){Paint6();}
			if(CarSelect.KrazPaint==7){Paint7();}
			}		
			
			if(CarSelect.carnumber==6){
			if(PlayerPrefs.HasKey("StrmPaint")){
			CarSelect.StrmPaint=PlayerPrefs.GetInt("StrmPaint");
			} else {CarSelect.StrmPaint=0; }
			if(CarSelect.StrmPaint==0){Paint0();}
			if(CarSelect.StrmPaint==1){Paint1();}
			if(CarSelect.StrmPaint==2){Paint2();}
			if(CarSelect.StrmPaint==3){Paint3();}
			if(CarSelect.StrmPaint==4){Paint4();}
			if(CarSelect.StrmPaint==5){Paint5();}
			if(CarSelect.StrmPaint==6){Paint6();}
			if(CarSelect.StrmPaint==7){Paint7();}
			}
			
			if(CarSelect.carnumber==7){
			if(PlayerPrefs.HasKey("HornPaint")){
			CarSelect.HornPaint=PlayerPrefs.GetInt("HornPaint");
			} else {CarSelect.HornPaint=0; }
			if(CarSelect.HornPaint==0){Paint0();}
			if(CarSelect.HornPaint==1){Paint1();}
			if(CarSelect.HornPaint==2){Paint2();}
			if(CarSelect.HornPaint==3){Paint3();}
			if(CarSelect.HornPaint==4){Paint4();}
			if(CarSelect.HornPaint==5){Paint5();}
			if(CarSelect.HornPaint==6){Paint6();}
			if(CarSelect.HornPaint==7){Paint7();}
			}
			
			if(CarSelect.carnumber==8){
			if(PlayerPrefs.HasKey("RodPaint")){
			CarSelect.RodPaint=PlayerPrefs.GetInt("RodPaint");
			} else {CarSelect.RodPaint=0; }
			if(CarSelect.RodPaint==0){Paint0();}
			if(CarSelect.RodPaint==1){Paint1();}
			if(CarSelect.RodPaint==2){Paint2();}
			if(CarSelect.RodPaint==3){Paint3();}
			if(CarSelect.RodPaint==4){Paint4();}
			if(CarSelect.RodPaint==5){Paint5();}
			if(CarSelect.RodPaint==6){Paint6();}
			if(CarSelect.RodPaint==7){Paint7();}
			}
			
			// The numbers jump from 8 to 13. Car numbers 9 to 12, or any other value, skip every
			// block and change nothing.
			if(CarSelect.carnumber==13){
			if(PlayerPrefs.HasKey("ColPaint")){
			CarSelect.ColPaint=PlayerPrefs.GetInt("ColPaint");
			} else {CarSelect.ColPaint=0; }
			if(CarSelect.ColPaint==0){Paint0();}
			if(CarSelect.ColPaint==1){Paint1();}
			if(CarSelect.ColPaint==2){Paint2();}
			if(CarSelect.ColPaint==3){Paint3();}
			if(CarSelect.ColPaint==4){Paint4();}
			if(CarSelect.ColPaint==5){Paint5();}
			if(CarSelect.ColPaint==6){Paint6();}
			if(CarSelect.ColPaint==7){Paint7();}
			}			
	}
	
	
/// <summary>
/// Paint0 to Paint7 differ only in which field gets true. Turning every other variant off means the
/// result does not depend on what was active before, so exactly one variant shows.
/// </summary>
void Paint0()
{
paint0.SetActive(true);
paint1.SetActive(false);
paint2.SetActive(false);
paint3.SetActive(false);
paint4.SetActive(false);
paint5.SetActive(false);
paint6.SetActive(false);
paint7.SetActive(false);
}
	
void Paint1()
{
paint0.SetActive(false);
paint1.SetActive(true);
paint2.SetActive(false);
paint3.SetActive(false);
paint4.SetActive(false);
paint5.SetActive(false);
paint6.SetActive(false);
paint7.SetActive(false);
}
	
void Paint2()
{
paint0.SetActive(false);
paint1.SetActive(false);
paint2.SetActive(true);
paint3.SetActive(false);
paint4.SetActive(false);
paint5.SetActive(false);
paint6.SetActive(false);
paint7.SetActive(false);
}
	
void Paint3()
{
paint0.SetActive(false);
paint1.SetActive(false);
paint2.SetActive(false);
paint3.SetActive(true);
paint4.SetActive(false);
paint5.SetActive(false);
paint6.SetActive(false);
paint7.SetActive(false);
}
	
void Paint4()
{
paint0.SetActive(false);
paint1.SetActive(false);
paint2.SetActive(false);
paint3.SetActive(false);
paint4.SetActive(true);
paint5.SetActive(false);
paint6.SetActive(false);
paint7.SetActive(false);
}
	
void Paint5()
{
paint0.SetActive(false);
paint1.SetActive(false);
paint2.SetActive(false);
paint3.SetActive(false);
paint4.SetActive(false);
paint5.SetActive(true);
paint6.SetActive(false);
paint7.SetActive(false);
}
	
void Paint6()
{
paint0.SetActive(false);
paint1.SetActive(false);
paint2.SetActive(false);
paint3.SetActive(false);
paint4.SetActive(false);
paint5.SetActive(false);
paint6.SetActive(true);
paint7.SetActive(false);
}
	
/// <summary>
/// Adding a ninth paint needs a new field, a new method, a SetActive line in every existing method
/// and a check in every car block.
/// </summary>
void Paint7()
{
paint0.SetActive(false);
paint1.SetActive(false);
paint2.SetActive(false);
paint3.SetActive(false);
paint4.SetActive(false);
paint5.SetActive(false);
paint6.SetActive(false);
paint7.SetActive(true);
}
}
