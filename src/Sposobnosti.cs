/*
 * Runs two timed abilities for the selected car, each moving through idle, requested, active and
 * cooldown states counted in physics ticks. Start reads the saved car number, sets per-car
 * cooldown and duration lengths, shortens the cooldowns by a stat, and finds the HUD bars and
 * ready markers by object name. Each FixedUpdate counts the cooldowns down and redraws the bars.
 * It then turns a pending request into an active phase or drops it, runs the car's per-tick effect
 * while the phase lasts, and starts the cooldown once the phase ends. State is shared through
 * static fields, so request flags, remaining durations, AmmoBar.IvolgaDpm, Car.SuperControl and
 * Slowmo.Slow are read and written across classes.
 */
using UnityEngine;
using Random = UnityEngine.Random;
public class Sposobnosti : MonoBehaviour
{
    /// <summary>
    /// Ability 1 state: 0 is idle, 1 is a pending activation request and 2 is a running active
    /// phase. FixedUpdate moves 1 to 2 or back to 0, and returns 2 to 0 when the duration runs out.
    /// </summary>
    public static int sp1;
    public static int sp2;
    /// <summary>
    /// Remaining cooldown of ability 1 in physics ticks; the ability counts as ready at or below 0.
    /// Start overwrites this initial value with 5.
    /// </summary>
    private float timer1 = 10;
    /// <summary>
    /// Full cooldown length in ticks, set per car in Start and divided by the cooldown stat. timer1
    /// is reloaded from it when an active phase ends.
    /// </summary>
    private float time1;
    /// <summary>
    /// Ticks left in ability 1's active phase. It is a float, so the bar ratio and the car 7 spread
    /// divide in floating point.
    /// </summary>
    public static float timeactive1;
    /// <summary>
    /// Full active duration in ticks for the selected car, used as the denominator of the use bar.
    /// </summary>
    public static int active1;
    private float timer2 = 10;
    private float time2;
    public static float timeactive2;
    public static int active2;
    private GameObject Cam;
    public static int otsechka = 10;
    /// <summary>
    /// Counted down by one every tick in FixedUpdate and not clamped here, so it keeps going below
    /// zero.
    /// </summary>
    public static int otsechkatime;
    /// <summary>
    /// These six HUD references are replaced in Start by objects found by name, so values assigned
    /// in the inspector are not kept.
    /// </summary>
    public Transform bar1use;
    public Transform bar1otkat;
    public GameObject ready1;
    public Transform bar2use;
    public Transform bar2otkat;
    public GameObject ready2;

    /// <summary>
    /// Cadence counters for repeating effects inside an active phase. An effect fires when its
    /// counter is at or below 0 and may reload it, and FixedUpdate subtracts one per tick. The end
    /// of a phase resets the counter to 0, so the next phase fires on its first tick.
    /// </summary>
    private int localTimer1;
    private int localTimer2;

    public GameObject spike;
    public GameObject spike2;

    public GameObject firespawner;
    public GameObject ballonspawner;
    public GameObject Pyl;
    public GameObject rocket;
    public AudioClip shootr;
    public GameObject mine;
    public GameObject mine2;
    public AudioClip minesound;
    public GameObject turrel;
    public GameObject turrelKD1;
    public GameObject turrelKD2;
    public AudioClip load;

    public GameObject laser;
    public GameObject cannonspawner;
    public GameObject rocketspawner;

    public GameObject firespawnerHorn;
    public GameObject firespawnerHornVfast;
    public GameObject SawsHorn;
    public GameObject Doorguns;

    public GameObject firespawnerHR;

    public GameObject turrel2;
    public GameObject turrel2KD;

    public GameObject loopholes;


    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns null when no active object has the name, so the scene must
        // contain these named camera and HUD objects for the later bar and sound calls to work.
        Cam = GameObject.Find("Main Camera");
        bar1use = GameObject.Find("Sposobnost_1").transform;
        bar1otkat = GameObject.Find("otkat1").transform;
        ready1 = GameObject.Find("ready1");
        bar2use = GameObject.Find("Sposobnost_2").transform;
        bar2otkat = GameObject.Find("otkat2").transform;
        ready2 = GameObject.Find("ready2");
        // Without a saved choice the car number falls back to 1.
        if (PlayerPrefs.HasKey("car"))
            CarSelect.carnumber = PlayerPrefs.GetInt("car");
        else
            CarSelect.carnumber = 1;
        #region Время восстановления и активности каждой способности одной машины
        // Cooldowns (time) and durations (active) are in physics ticks. At Unity's default 0.02 s
        // fixed step, car 1's 560-tick cooldown lasts 11.2 s.
        if (CarSelect.carnumber == 1)
        {
            time1 = 560;
            active1 = 301;
            time2 = 800;
            active2 = 31;
        }
        if (CarSelect.carnumber == 2)
        {
            time1 = 600;
            active1 = 201;
            time2 = 950;
            active2 = 26;
            if (CarSelect.HotPaint == 7) Pyl.SetActive(false);
        }
        if (CarSelect.carnumber == 3)
        {
            time1 = 1000;
            active1 = 21;
            time2 = 1400;
            active2 = 31;
        }
        if (CarSelect.carnumber == 4)
        {
            time1 = 1000;
            active1 = 100;
            // When both belt upgrades are owned, the BugMaxLenta values win because they are
            // assigned last.
            if (MainMenu.BugMiniLenta == 2) { time1 = 800; active1 = 60; }
            if (MainMenu.BugMaxLenta == 2) { time1 = 500; active1 = 30; }
            time2 = 1500;
            active2 = 250;
        }
        if (CarSelect.carnumber == 5)
        {
            time1 = 400;
            active1 = 21;
            time2 = 1900;
            active2 = 22;
        }
        if (CarSelect.carnumber == 7)
        {
            time1 = 700;
            active1 = 20;
            time2 = 1300;
            active2 = 230;
            if (MainMenu.HornThorns == 2) SawsHorn.SetActive(true);
            if (MainMenu.HornDoorguns == 2) Doorguns.SetActive(true);
        }
        if (CarSelect.carnumber == 8)
        {
            time1 = 500;
            active1 = 30;
            time2 = 3000;
            active2 = 401;
            if (MainMenu.RodRadiator == 2) time1 = 400;
        }
        if (CarSelect.carnumber == 13)
        {
            time1 = 300;
            active1 = 12;
            time2 = 500;
            active2 = 101;
            if (MainMenu.ColLoopholes == 2) loopholes.SetActive(true);
        }
        #endregion
        // A higher curStat5 shortens both cooldowns. With curStat5 = 20 the divisor is 1 + 20 *
        // 0.005 = 1.1, so 560 ticks become about 509.1. Durations are not scaled.
        time1 = time1 / (1 + MainMenu.curStat5 * 0.005f);
        time2 = time2 / (1 + MainMenu.curStat5 * 0.005f);
        sp1 = 0;
        sp2 = 0;
        // Both abilities start with a 5-tick cooldown instead of being ready at once, and no phase
        // is running.
        timer1 = 5;
        timeactive1 = 0;
        timer2 = 5;
        timeactive2 = 0;
        // Resets the control multiplier that car 2's ability 1 can raise to 1.4.
        Car.SuperControl = 1;
    }

    void FixedUpdate()
    {
        
        otsechkatime--;
        // Bar widths are fractions times 17.6 (1.6 * 11). A cooldown at timer1 = 280 of time1 =
        // 560 is drawn 8.8 wide. The use bar grows from 0 toward 17.6 as timeactive1 counts down.
        bar1otkat.localScale = new Vector3(timer1 / time1 * 1.6f * 11, 16.5f,0);
        bar1use.localScale = new Vector3((active1 - timeactive1) / active1 * 1.6f * 11, 16.5f,0);
        // Outside an active phase the use bar collapses to a thin zero-width line, instead of the
        // full width the formula would give at timeactive 0.
        if (timeactive1 == 0) bar1use.localScale = new Vector3(0, 0.3f, 0);
        bar2otkat.localScale = new Vector3(timer2 / time2 * 1.6f * 11, 16.5f,0);
        bar2use.localScale = new Vector3((active2 - timeactive2) / active2 * 1.6f *11, 16.5f,0);
        if (timeactive2 == 0) bar2use.localScale = new Vector3(0, 0.3f, 0);
        // The cooldown counts down before requests are handled, so a request made on the tick the
        // timer reaches 0 is accepted on that same tick.
        if (timer1 > 0)
        {
            timer1--;
            ready1.SetActive(false);
            // With the KrazLaser upgrade, car 5's laser object is shown only while ability 1 is
            // off cooldown.
            if (CarSelect.carnumber == 5 & MainMenu.KrazLaser == 2)
                laser.SetActive(false);
        }
        else
        {
            ready1.SetActive(true);
            if (CarSelect.carnumber == 5 & MainMenu.KrazLaser == 2)
                laser.SetActive(true);
            // Car 4 swaps its cooldown marker for the ready-turret marker once cooled down, but
            // only when no request or phase is pending (sp1 == 0).
            if (CarSelect.carnumber == 4)
            {
                turrelKD1.SetActive(false);
                if (sp1 == 0)
                    turrelKD2.SetActive(true);
            }
        }
        if(timer2 > 0)
        {
            timer2--;
            ready2.SetActive(false);
        }
        else
        {
            ready2.SetActive(true);
        }


        // A request made while still cooling down is discarded, not queued. During an active phase
        // timer1 stays at or below 0, so a new request there is accepted and restarts the full
        // duration.
        if (sp1 == 1 & timer1 > 0)
        {
            sp1 = 0;
        }
        else if (sp1 == 1)
        {

            // Entering the active phase loads the duration and applies one-shot activation
            // effects. Per-tick effects run in the duration section below.
            timeactive1 = active1;
            sp1 = 2;
            if (CarSelect.carnumber == 1) AmmoBar.IvolgaDpm = true;
            // Car 2 with the HotNitro upgrade gets a 1.4 control multiplier for the phase; it is
            // put back to 1 when the phase ends.
            if (CarSelect.carnumber == 2 && MainMenu.HotNitro == 2) Car.SuperControl = 1.4f;
            if(CarSelect.carnumber == 4)
            {
                timeactive1 = active1;
            }

        }
        if (sp2 == 1 & timer2 > 0)
        {
            sp2 = 0;
        }
        else if (sp2 == 1)
        {
            timeactive2 = active2;
            sp2 = 2;

            #region Мины
            // Car 1 scatters 43 spikes at once, 28 of spike and 15 of spike2, in fans pointing in
            // several directions about z, with small y offsets on some. With int arguments
            // Random.Range excludes its upper bound, so -Random.Range(85, 95) gives -85 to -94
            // degrees.
            if (CarSelect.carnumber == 1)
            {
                
                AudioSource.PlayClipAtPoint(minesound, Cam.transform.position, MainMenu.sound);

                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(85, 95)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(80, 90)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y + 0.3f), Quaternion.Euler(0f, 0f, -Random.Range(70, 80)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(90, 100)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y - 0.3f), Quaternion.Euler(0f, 0f, -Random.Range(100, 110)));

                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(85, 95)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(80, 90)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(70, 80)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(90, 100)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(100, 110)));

                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(85, 95)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(80, 90)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(70, 80)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(90, 100)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(100, 110)));

                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(85, 95)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(80, 90)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(70, 80)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(90, 100)));
                Instantiate(spike2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(100, 110)));

                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(-85, -95)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(-80, -90)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y + 0.3f), Quaternion.Euler(0f, 0f, -Random.Range(-70, -80)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(-90, -100)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y - 0.3f), Quaternion.Euler(0f, 0f, -Random.Range(-100, -110)));

                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(-10, 10)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(10, 20)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(20, 30)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(30, 50)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(50, 70)));                
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(-20, -10)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(-30, -20)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(-50, -30)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(-70, -50)));

                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(170, 190)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(190, 200)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(200, 210)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(210, 230)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(230, 250)));                
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(160, 170)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(150, 160)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(130, 150)));
                Instantiate(spike, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(110, 130)));

            }
            if (CarSelect.carnumber == 2)
            {                
            }
            // Car 3 drops eight mines at once, five of mine and three of mine2, with y offsets of
            // up to 0.3.
            if (CarSelect.carnumber == 3)
            {
                AudioSource.PlayClipAtPoint(minesound, Cam.transform.position, MainMenu.sound);

                Instantiate(mine, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(85, 95)));
                Instantiate(mine, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(80, 90)));
                Instantiate(mine, new Vector2(transform.position.x, transform.position.y + 0.3f), Quaternion.Euler(0f, 0f, -Random.Range(70, 80)));                
                Instantiate(mine, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(90, 100)));
                Instantiate(mine, new Vector2(transform.position.x, transform.position.y - 0.3f), Quaternion.Euler(0f, 0f, -Random.Range(100, 110)));

                Instantiate(mine2, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0f, 0f, -Random.Range(85, 95)));
                Instantiate(mine2, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(80, 90)));
                Instantiate(mine2, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0f, 0f, -Random.Range(90, 100)));
            }
            if (CarSelect.carnumber == 4)
            {
            }
            if (CarSelect.carnumber == 5)
            {
            }
            // Car 13 clears the shooting cooldown and turns IvolgaDpm on. The flag is cleared when
            // ability 2's phase ends.
            if(CarSelect.carnumber == 13)
            {
                CarShoot.currentKD = 0;
                AmmoBar.IvolgaDpm = true;
            }
            #endregion
        }
        

        #region Длительности активок
        // Each tick of a running phase calls the car's effect before the counters drop, so the
        // effect sees the current remaining duration.
        if (timeactive1 > 0)
        {
            if(CarSelect.carnumber == 1)
            {
                Sp1Car1();
                timeactive1--;
                localTimer1--;
            }
            if(CarSelect.carnumber == 2)
            {
                Sp1Car2();
                timeactive1--;
                localTimer1--;
                // Slowmo.Slow is rewritten on every active tick with a per-car value.
                Slowmo.Slow = 5;
            }
            if (CarSelect.carnumber == 3)
            {
                Sp1Car3();
                timeactive1--;
                localTimer1--;
                Slowmo.Slow = 22;
            }
            // Car 4 does not count timeactive1 down here. Its phase therefore stays in this
            // branch, with an empty use bar, for as long as timeactive1 stays positive.
            if (CarSelect.carnumber == 4)
            {
                Sp1Car4();                
                localTimer1--;
                if(MainMenu.BugMiniLenta == 2 & Turrel.HasTarget)
                {
                    Slowmo.Slow = 5;
                }
            }
            if (CarSelect.carnumber == 5)
            {
                Sp1Car5();
                timeactive1--;
                localTimer1--;
                Slowmo.Slow = 15;
            }
            if(CarSelect.carnumber == 7)
            {
                Sp1Car7();
                timeactive1--;
                localTimer1--;
            }
            if(CarSelect.carnumber == 8)
            {
                Sp1Car8();
                timeactive1--;
                localTimer1--;
                Slowmo.Slow = 5;
                // RodHeatAccumulator adds to the one-tick decrement already applied near the top
                // of FixedUpdate, so the cooldown drops by 11 per tick in total.
                if(MainMenu.RodHeatAccumulator == 2)
                {
                    // With this upgrade ability 2 cools down 10 extra ticks per tick, down to
                    // zero, which counts as ready.
                    timer2 = Mathf.Max(timer2 - 10, 0);
                }
            }
            // Like car 4, car 13 leaves timeactive1 unchanged here, so the phase does not end
            // through this countdown.
            if(CarSelect.carnumber == 13)
            {
                Sp1Car13();                
                localTimer1--;
            }
            
        }
        else if (sp1 == 2)
        {
            // Runs once, on the first tick after the duration reaches 0. It returns to idle,
            // starts the cooldown from time1 and switches the car's spawners or turret off. The
            // cooldown therefore starts only after the phase, not at activation.
            sp1 = 0;
            // Car 4 receives the same cooldown in its own block, after its turret is hidden.
            if (CarSelect.carnumber != 4)
                timer1 = time1;
            timeactive1 = 0;
            localTimer1 = 0;
            if(CarSelect.carnumber == 1)
            {
                AmmoBar.IvolgaDpm = false;
            }
            if(CarSelect.carnumber == 2)
            {
                firespawner.SetActive(false);
                Car.SuperControl = 1;
            }
            if(CarSelect.carnumber == 4)
            {
                turrel.SetActive(false);
                turrelKD1.SetActive(true);
                turrelKD2.SetActive(false);
                timer1 = time1;
            }
            if(CarSelect.carnumber == 5)
            {
                cannonspawner.SetActive(false);
            }
            if (CarSelect.carnumber == 8)
            {
                firespawnerHR.SetActive(false);
            }
            if (CarSelect.carnumber == 13)
            {
                turrel2.SetActive(false);
                turrel2KD.SetActive(true);
                timer1 = time1;
            }
        }
        // Ability 2 follows the same pattern. Cars 8 and 13 have no per-tick effect and only count
        // the duration down.
        if (timeactive2 > 0)
        {

            if (CarSelect.carnumber == 1)
            {
                Sp2Car1();
                timeactive2--;
                localTimer2--;
            }
            if (CarSelect.carnumber == 2)
            {
                Sp2Car2();
                timeactive2--;
                localTimer2--;
            }
            if (CarSelect.carnumber == 3)
            {
                Sp2Car3();
                timeactive2--;
                localTimer2--;
            }
            if (CarSelect.carnumber == 4)
            {
                Sp2Car4();
                timeactive2--;
                localTimer2--;
            }
            if (CarSelect.carnumber == 5)
            {
                Sp2Car5();
                timeactive2--;
                localTimer2--;
                Slowmo.Slow = 22;
            }
            if (CarSelect.carnumber == 7)
            {
                Sp2Car7();
                timeactive2--;
                localTimer2--;
            }
            if (CarSelect.carnumber == 8)
            {
                timeactive2--;
                localTimer2--;
            }
            if (CarSelect.carnumber == 13)
            {
                timeactive2--;
                localTimer2--;
            }

        }
        else if (sp2 == 2)
        {
            sp2 = 0;
            // Ability 2's cooldown is reloaded for every car when its phase ends.
            timer2 = time2;
            timeactive2 = 0;
            localTimer2 = 0;
            if (CarSelect.carnumber == 1)
            {
            }
            if (CarSelect.carnumber == 2)
            {
                ballonspawner.SetActive(false);
            }
            if (CarSelect.carnumber == 4)
            {
            }
            if (CarSelect.carnumber == 5)
            {
                rocketspawner.SetActive(false);
            }
            if(CarSelect.carnumber == 7)
            {
                firespawnerHorn.SetActive(false);
                firespawnerHornVfast.SetActive(false);
            }
            if(CarSelect.carnumber == 13)
            {
                AmmoBar.IvolgaDpm = false;
            }
        }
        #endregion

    }
    #region Эффекты способностей
    /// <summary>
    /// Car 1's ability 1 has no per-tick effect; its work is the IvolgaDpm flag set at activation
    /// and cleared at the phase end.
    /// </summary>
    private void Sp1Car1()
    {
    }
    private void Sp1Car2()
    {
        // localTimer1 only decreases from 0 during this phase, so the fire spawner is set active
        // on every tick until the phase end hides it.
        if(localTimer1 <= 0)
            firespawner.SetActive(true);
    }
    /// <summary>
    /// Fires three rockets, at -86 to -87, -92 to -93 and -90 degrees, whenever localTimer1 reaches
    /// 0, then reloads the counter to 15. With car 3's 21-tick duration, volleys come on the first
    /// tick and 15 ticks later, six rockets in total.
    /// </summary>
    private void Sp1Car3()
    {
        if (localTimer1 <= 0)
        {
            Instantiate(rocket, new Vector2(transform.position.x, transform.position.y + 0.2f), Quaternion.Euler(0, 0, -Random.Range(86, 88)));
            Instantiate(rocket, new Vector2(transform.position.x, transform.position.y - 0.2f), Quaternion.Euler(0, 0, -Random.Range(92, 94)));
            Instantiate(rocket, new Vector2(transform.position.x, transform.position.y), Quaternion.Euler(0, 0, -90));
            AudioSource.PlayClipAtPoint(shootr, Cam.transform.position, MainMenu.sound);
            localTimer1 = 15;
        }
    }
    private void Sp1Car4()
    {
        // The turret appears on the first active tick once the cooldown is done. The
        // activeInHierarchy check keeps the load sound from replaying on later ticks.
        if(timer1 <= 0 & turrel.activeInHierarchy == false)
        {
            turrel.SetActive(true);
            turrelKD1.SetActive(false);
            turrelKD2.SetActive(false);
            AudioSource.PlayClipAtPoint(load, Cam.transform.position, MainMenu.sound);
        }
    }
    private void Sp1Car5()
    {
        // The counter never reloads here, so the cannon spawner is kept active on every tick of
        // the phase.
        if (localTimer1 <= 0)
        {
            cannonspawner.SetActive(true);
        }
    }
    /// <summary>
    /// Fires a pair of rockets 0.3 apart every 5 ticks, spreading wider as the phase runs out. For
    /// car 7 (active1 = 20), volleys come at timeactive1 = 20, 15, 10 and 5, giving spreads of 0,
    /// 3, 6 and 9 degrees either side of -90.
    /// </summary>
    private void Sp1Car7()
    {
        if(localTimer1 <= 0)
        {
            float spread = 12 * (1 - timeactive1 / active1);
            Instantiate(rocket, new Vector2(transform.position.x, transform.position.y - 0.15f), Quaternion.Euler(0f, 0f, -90 - spread));
            Instantiate(rocket, new Vector2(transform.position.x, transform.position.y + 0.15f), Quaternion.Euler(0f, 0f, -90 + spread));
            AudioSource.PlayClipAtPoint(shootr, Cam.transform.position, MainMenu.sound);
            localTimer1 = 5;
        }
    }
    private void Sp1Car8()
    {
        // Keeps the fire spawner active on every tick of the phase. It is hidden in the phase-end
        // block.
        if (localTimer1 <= 0)
        {
            firespawnerHR.SetActive(true);
        }
    }
    private void Sp1Car13()
    {
        // Works like car 4's turret. The phase end hides turrel2 and shows its cooldown marker.
        if (timer1 <= 0 && turrel2.activeInHierarchy == false)
        {
            turrel2.SetActive(true);
            turrel2KD.SetActive(false);
            AudioSource.PlayClipAtPoint(load, Cam.transform.position, MainMenu.sound);
        }
    }

    private void Sp2Car1()
    {
    }
    private void Sp2Car2()
    {
        // The balloon spawner is set active on every tick of ability 2's phase and hidden when the
        // phase ends.
        if (localTimer2 <= 0)
            ballonspawner.SetActive(true);
    }
    private void Sp2Car3()
    {
    }
    private void Sp2Car4()
    {
    }
    private void Sp2Car5()
    {
        // The rocket spawner stays active through ability 2's phase and is switched off at its
        // end.
        if (localTimer2 <= 0)
        {
            rocketspawner.SetActive(true);
        }
    }
    private void Sp2Car7()
    {
        if (localTimer2 <= 0)
        {
            // The HornNozzle upgrade picks the fast horn spawner. Both horn spawners are hidden at
            // the phase end, whichever one was used.
            if (MainMenu.HornNozzle == 2)
                firespawnerHornVfast.SetActive(true);
            else
                firespawnerHorn.SetActive(true);
        }
    }
    #endregion
}
