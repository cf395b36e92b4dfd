using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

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

    private float timerBarrel = -1f;

    private void Start()
    {
        this.Cam = GameObject.Find("Main Camera").transform;
        // A static spawner places one projectile and removes itself, so it never fires again.
        if (this.statick)
        {
            UnityEngine.Object.Instantiate(this.barrel, new Vector2(base.transform.position.x, base.transform.position.y), base.transform.rotation);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    private void FixedUpdate()
    {
        // Counts physics steps, not seconds, so DPM is the number of fixed updates between shots;
        // it starts at -1, so the first shot comes one step later.
        this.timerBarrel += 1f;
        if (this.timerBarrel >= this.DPM)
        {
            UnityEngine.Object.Instantiate(this.barrel, new Vector2(base.transform.position.x, base.transform.position.y), Quaternion.Inverse(Quaternion.Inverse(base.transform.rotation)));
            this.timerBarrel = 0f;
            if (this.shoot)
            {
                // Played at the camera so the volume does not fall off with distance;
                // MainMenu.sound sets the level.
                AudioSource.PlayClipAtPoint(this.shot, this.Cam.position, MainMenu.sound);
            }
            if (this.rocket)
            {
                AudioSource.PlayClipAtPoint(this.zap, this.Cam.position, MainMenu.sound);
            }
        }
    }
}
