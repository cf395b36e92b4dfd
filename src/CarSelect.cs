/*
 * Shows exactly one of the assigned car objects, the one matching the static carnumber, which
 * other scripts such as CarBonus also read. With start set, Start loads the saved car number once
 * and destroys every other car object for the rest of the scene. With start cleared, Update
 * instead toggles activity every frame, so changes to carnumber show at once.
 */
using UnityEngine;

public class CarSelect : MonoBehaviour {
    /// <summary>
    /// This selection is shared: it is set from the saved car key in Start and compared against 1
    /// to 8 and 13 here, and no car field exists for 9 to 12.
    /// </summary>
    public static int carnumber=0;
    public static int carlast;
    /// <summary>
    /// These are per-car paint values; CarBonus doubles the rocket bonus to 12 when car 1 is
    /// selected with IvPaint 4.
    /// </summary>
    public static int IvPaint;
    public static int HotPaint;
    public static int ArmPaint;
    public static int BugPaint;
    public static int KrazPaint;
    public static int StrmPaint;
    public static int HornPaint;
    public static int RodPaint;
    public static int ColPaint;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    public GameObject car6;
    public GameObject car7;
    public GameObject car8;
    public GameObject car13;

    /// <summary>
    /// Chooses the mode: true for a one-time pick in Start, false for the per-frame toggle in
    /// Update, and the two never both run.
    /// </summary>
    public bool start=true;

    void Start ()
    {
        if(start==true)
        {
            // Without a saved car key, the selection defaults to car 1.
            if (PlayerPrefs.HasKey("car")) carnumber = PlayerPrefs.GetInt("car");
            else carnumber = 1;
            // Each branch destroys the eight car objects other than the selected one, so only that
            // one remains.
            if (carnumber == 1)
            {
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            } 
            else if (carnumber ==2)
            {
                Destroy(car1);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            }
            else if (carnumber == 3)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            }
            else if (carnumber == 4)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car3);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            }
            else if (carnumber == 5)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            }
            else if (carnumber == 6)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            }
            else if (carnumber == 7)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car8);
                Destroy(car13);
            }
             else if (carnumber == 8)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car13);
            }
             else if (carnumber ==13)
            {
                Destroy(car1);
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
            }
            else
            {
                // Any number with no branch of its own, such as 0 or 9 to 12, keeps car1 like the
                // first branch, but carnumber itself keeps the unknown value.
                Destroy(car2);
                Destroy(car3);
                Destroy(car4);
                Destroy(car5);
                Destroy(car6);
                Destroy(car7);
                Destroy(car8);
                Destroy(car13);
            }
        }
    }

	void Update () {
        if(start==false)
        {
            // Hides every car first so a previous selection does not stay visible; if carnumber
            // matches none of the listed numbers, all cars stay hidden.
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
            car13.SetActive(false);
            // For example, carnumber 13 reactivates only car13 in the same frame it was hidden.
            if (carnumber == 1) car1.SetActive(true);
            if (carnumber == 2) car2.SetActive(true);
            if (carnumber == 3) car3.SetActive(true);
            if (carnumber == 4) car4.SetActive(true);
            if (carnumber == 5) car5.SetActive(true);
            if (carnumber == 6) car6.SetActive(true);
            if (carnumber == 7) car7.SetActive(true);
            if (carnumber == 8) car8.SetActive(true);
            if (carnumber == 13) car13.SetActive(true);
        }
	
	}
}
