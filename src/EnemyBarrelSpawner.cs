/*
 * Spawns copies of the barrel prefab at its own position and rotation, either once at start when
 * statick is set (then removing itself) or repeatedly on a fixed-step counter, with optional
 * sounds played at the camera.
 */
using UnityEngine;

public class EnemyBarrelSpawner : MonoBehaviour
{
    public Transform barrel;

    public AudioClip zap;

    public AudioClip shot;

    private Transform Cam;

    public float DPM = 100f;

    public bool shoot;

    public bool rocket;

    public bool statick;

    /// <summary>
    /// Starting at -1 delays the first spawn by one step: with DPM 100 it fires after 101 fixed
    /// steps, then every 100.
    /// </summary>
    private float timerBarrel = -1f;

    private void Start()
    {
        Cam = GameObject.Find("Main Camera").transform;
        if (statick)
        {
            Instantiate(barrel, new Vector2(transform.position.x, transform.position.y), transform.rotation);
            Destroy(gameObject);
        }
    }

    private void FixedUpdate()
    {
        timerBarrel += 1f;
        if (timerBarrel >= DPM)
        {
            Instantiate(barrel, new Vector2(transform.position.x, transform.position.y), transform.rotation);
            timerBarrel = 0f;
            if (shoot)
            {
                AudioSource.PlayClipAtPoint(shot, Cam.position, MainMenu.sound);
            }
            if (rocket)
            {
                AudioSource.PlayClipAtPoint(zap, Cam.position, MainMenu.sound);
            }
        }
    }
}
