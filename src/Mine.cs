/*
 * A launched mine that blows up on the first enemy it touches, damaging it and refreshing its
 * health colour.
 */
using UnityEngine;

public class Mine : MonoBehaviour
{
    public Rigidbody2D body;
    public AudioClip boom;
    public GameObject exp;
    public float launchingMin, launchingMax;
    private GameObject Cam;
    public EnemyDamage en_script;

    void Start()
    {
        Cam = GameObject.Find("Main Camera");
        // The forward push scales with Car.LEVELSPEED, and a random push between launchingMin and
        // launchingMax is added along the body's own y axis.
        body.AddForce(new Vector2(50 * Car.LEVELSPEED, 0) );
        body.AddRelativeForce(new Vector2(0, Random.Range(launchingMin, launchingMax)) );
    }

    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Enemy"))
        {
            AudioSource.PlayClipAtPoint(boom, Cam.transform.position, MainMenu.sound);
            Instantiate(exp, new Vector2(transform.position.x, transform.position.y), Quaternion.Inverse(transform.rotation));
            // Destroy takes effect at the end of the frame, so the damage lines after it still
            // run.
            Destroy(gameObject);
            // 200 / HPMAX plus a flat 5, so an enemy with less max hp loses more: 15 at 20, 6 at 200.
            col.gameObject.GetComponent<EnemyDamage>().HP -= 200 / col.gameObject.GetComponent<EnemyDamage>().HPMAX + 5;
            col.gameObject.GetComponent<EnemyDamage>().HPcolor();
        }
    }
}
