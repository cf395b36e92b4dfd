/*
 * Fires the menu car's guns on a cooldown counted in physics steps. Each FixedUpdate lowers
 * currentKD by one, and once it reaches zero the branch for CarSelect.carnumber spawns its bullets
 * at spawner and sets a new cooldown. Each car has its own spread pattern and rate. currentKD is
 * public, so its starting value decides when the first volley comes.
 */
using UnityEngine;

public class MenuShoot : MonoBehaviour {

    private int KD;
    public float currentKD;

    public Transform spawner;
    public GameObject bullet;
    public GameObject fire;

    public bool zaklinivatel = true;
    // Use this for initialization
    void Start () {
	
	}

    void FixedUpdate()
    {
        // Example: after a reset to 5 the count goes 4, 3, 2, 1, 0, so cars 1 and 7 fire every
        // fifth step and car 3, reset to 22, every twenty-second.
        currentKD--;
        if (currentKD <= 0)
        {
            if (CarSelect.carnumber == 1 | CarSelect.carnumber == 7){
            // Integer Random.Range excludes its upper bound, so the tilt is a whole angle from -2
            // to 1 degrees.
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, Random.Range(-2, 2)));
            currentKD = 5;
                // zaklinivatel flips after each shot, moving the spawner between x 0.8 and -0.8 so
                // shots alternate sides.
                if (zaklinivatel)
                {
                    spawner.localPosition = new Vector2(0.8f, 2.4f);
                    zaklinivatel = false;
                }
                else {
                    spawner.localPosition = new Vector2(-0.8f, 2.4f);
                    zaklinivatel = true;
                }
            }
            if (CarSelect.carnumber == 2){
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, Random.Range(-3, 3)));
            currentKD = 6;
            }
            if (CarSelect.carnumber == 3){
            // One bullet keeps the inverse of the prefab's rotation, and four fan out at plus and
            // minus 4 and 7 degrees.
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, 7));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, -7));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, 4));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, -4));
            currentKD = 22;
            }
            if (CarSelect.carnumber == 4){
            // This car's bullets start 0.45 to the right of the spawner.
            Instantiate(bullet, new Vector2(spawner.position.x + 0.45f, spawner.position.y), Quaternion.Euler(0, 0, Random.Range(-1, 1)));
            currentKD = 6;
            }
            if (CarSelect.carnumber == 5){
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, 5));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, -5));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, 2));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, -2));
            currentKD = 20;
            }
            if (CarSelect.carnumber == 8){
            // A fire object turned -90 degrees is spawned along with the three bullets.
            Instantiate(fire, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, -90));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Inverse(bullet.transform.rotation));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, 7));
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, -7));
            currentKD = 18;
            }
            if (CarSelect.carnumber == 13){
            Instantiate(bullet, new Vector2(spawner.position.x, spawner.position.y), Quaternion.Euler(0, 0, Random.Range(-3, 3)));
            currentKD = 20;
            }




        }
    }
}
