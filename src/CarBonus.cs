/*
 * Applies pickups that touch this object's 2D trigger. The pickup's name picks the bonus, the
 * pickup is destroyed, static values on Car, CarShoot, AmmoBar and HPBar are raised and capped,
 * and a clip plays at the camera found in Start. The name tests are separate ifs, so a name
 * holding several tokens applies each bonus.
 */
using UnityEngine;

public class CarBonus : MonoBehaviour {
    public AudioClip soundPatroni;
    public AudioClip soundHP;
    private GameObject Cam;
	
    void Start ()
    {
        Cam = GameObject.Find("Main Camera");
    }
	
    void Update () {
	
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Contains("Patroni"))
        {
            Destroy(col.gameObject);
            CarShoot.currentBK = CarShoot.currentBK + 150;
            AmmoBar.bonustime = AmmoBar.bonustime + 1.5f;
            // The cap is applied after adding: 900 plus 150 gives 1050, which is cut to 1000 when
            // BK is 1000.
            if (CarShoot.currentBK > CarShoot.BK) CarShoot.currentBK = CarShoot.BK;
            AudioSource.PlayClipAtPoint(soundPatroni, Cam.transform.position, MainMenu.sound);
        }

        if (col.gameObject.name.Contains("HP"))
        {
            Destroy(col.gameObject);
            Car.currentHP = Car.currentHP + 25;
            // This is added before the cap, so with KrazRepair at 2 one pickup restores 30.
            if (MainMenu.KrazRepair == 2) Car.currentHP = Car.currentHP + 5;
            HPBar.greentime = 1.5f;
            if (Car.currentHP > Car.HP) Car.currentHP = Car.HP;
            AudioSource.PlayClipAtPoint(soundHP, Cam.transform.position, MainMenu.sound);
            if (MainMenu.level == 20 && Car.currentHP >= Car.HP)
            {
                // CarLocked hides its lev20 object once this key reads 1.
                PlayerPrefs.SetInt("lev20", 1);
                Car.LevelStatus = 7;
            }
        }
        if (col.gameObject.name.Contains("Rockbon"))
        {
            Destroy(col.gameObject);
            // This is set, not added, so a new pickup resets the count rather than stacking it.
            Car.Rocketsbonus = 6;

            if (CarSelect.carnumber == 1 && CarSelect.IvPaint == 4) Car.Rocketsbonus = 12;
            CarShoot.currentBK = CarShoot.currentBK + 150;
            AmmoBar.bonustime = AmmoBar.bonustime + 1.5f;
            if (CarShoot.currentBK > CarShoot.BK) CarShoot.currentBK = CarShoot.BK;
            AudioSource.PlayClipAtPoint(soundHP, Cam.transform.position, MainMenu.sound);
        }
    }
}
