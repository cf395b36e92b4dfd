/*
 * Animates the main menu each frame and fills in its level-select and car-stat screens. Update
 * eases the camera toward a row set by poz, scaled by the screen's aspect ratio, and a column set
 * by lev, snapping once it is close. It also eases Panel's width toward an open or closed size
 * chosen by PanelOn, with PanelBG following. The button helpers show one of Buy, Select and Remove
 * and hide the rest, and levselect moves a highlight onto the chosen level's slot before calling
 * Petol. SaveTTH writes the stat fields to PlayerPrefs, and TTH refreshes the stat text and the
 * Improve and Reset buttons for the stat picked in current.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MainMenu : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // The vertical target is poz times a factor times width/height, so rows keep their place
        // on screen across aspect ratios. The camera climbs at 20 units per second below the 1.86
        // threshold and sinks above the 1.9 one. For poz 0 both thresholds are 0.
        if (Cam.transform.position.y < poz*(1.86f*Screen.width/Screen.height))
        {
            Cam.transform.position = new Vector3(Cam.transform.position.x, Cam.transform.position.y + 20 * Time.deltaTime, -10);
        }
        if (Cam.transform.position.y > poz * (1.9f * Screen.width / Screen.height))
        {
            Cam.transform.position = new Vector3(Cam.transform.position.x, Cam.transform.position.y - 20 * Time.deltaTime, -10);
        }
        // Horizontal travel runs at 30 units per second toward lev. A frame's step can pass lev,
        // so the snap below is what settles it.
        if (Cam.transform.position.x < lev)
        {
            Cam.transform.position = new Vector3(Cam.transform.position.x + 30 * Time.deltaTime, Cam.transform.position.y, -10);
        }
        if (Cam.transform.position.x > lev)
        {
            Cam.transform.position = new Vector3(Cam.transform.position.x - 30 * Time.deltaTime, Cam.transform.position.y, -10);
        }
        // Snaps y to poz*1.88*aspect once it is within half a row of the target, for poz 4, 0, -4
        // and -8 only. For poz 4 only the lower bound is checked. Example: aspect 0.5 gives a
        // factor 0.94 and a target 3.76, and y snaps once y/0.94 exceeds 3.5, that is once y is
        // above 3.29.
        if ((Cam.transform.position.y / (1.88f * Screen.width / Screen.height) > 3.5f & poz == 4f) |
            (Cam.transform.position.y / (1.88f * Screen.width / Screen.height) < 0.5f & Cam.transform.position.y / (1.88f * Screen.width / Screen.height) > -0.5f & poz == 0f) |
            (Cam.transform.position.y / (1.88f * Screen.width / Screen.height) > -4.5f & Cam.transform.position.y / (1.88f * Screen.width / Screen.height) < -3.5f & poz == -4f) |
            (Cam.transform.position.y / (1.88f * Screen.width / Screen.height) > -8.5f & Cam.transform.position.y / (1.88f * Screen.width / Screen.height) < -7.5f & poz == -8f))
        {
            Cam.transform.position = new Vector3(Cam.transform.position.x, poz*(1.88f*Screen.width/Screen.height), -10);
        }
        // The x snap covers only lev 0, 8.5 and 17, each from one side. For 8.5 it fires when x is
        // between 8 and 8.5. For 0 it fires when x is below 0.5, and for 17 when x is above 16.5.
        if ((Cam.transform.position.x > 8 & Cam.transform.position.x < 8.5f & lev == 8.5f) |
            (Cam.transform.position.x < 0.5 & lev == 0f) |
            (Cam.transform.position.x > 16.5 & lev == 17f))
        {
            Cam.transform.position = new Vector3(lev, Cam.transform.position.y, -10);
        }

        // sp is the gap between Panel's x scale and its target, 140 when open and 11 when closed.
        // Each frame adds 7*sp*dt, so the panel slows as it nears the target.
        float sp;
        if (PanelOn == true)
        {
            sp = 140 - Panel.transform.localScale.x;
        }
        else
        {
            sp = 11 - Panel.transform.localScale.x;
        }
        // Example: scale 11, PanelOn true, dt 0.02, so sp is 129 and the scale becomes 11 + 18.06
        // = 29.06.
        Panel.transform.localScale = new Vector2(Panel.transform.localScale.x + 7 * sp * Time.deltaTime, Panel.transform.localScale.y);
        // PanelBG uses the new panel scale plus one more step of the sp computed above, less the
        // closed width 11, times 0.4. With the numbers above that is 0.4*(29.06-11+2.58) = 8.256,
        // and it reaches about 0 when the panel rests closed at 11.
        PanelBG.transform.localScale = new Vector2(0.4f * (Panel.transform.localScale.x - 11 + sp*Time.deltaTime), PanelBG.transform.localScale.y);
    }
    /// <summary>
    /// Each of these three helpers hides Unavailable and shows one of the other three buttons, so
    /// only one state button is ever visible after a call.
    /// </summary>
    void BuyActive()
    {
        Buy.SetActive(true);
        Select.SetActive(false);
        Remove.SetActive(false);
        Unavailable.SetActive(false);
    }
    void SelectActive()
    {
        Buy.SetActive(false);
        Select.SetActive(true);
        Remove.SetActive(false);
        Unavailable.SetActive(false);
    }
    void RemoveActive()
    {
        Buy.SetActive(false);
        Select.SetActive(false);
        Remove.SetActive(true);
        Unavailable.SetActive(false);
    }

    /// <summary>
    /// The scale is reset on every call, since the level 0 branch widens it. Levels 1–5, 6–10,
    /// 11–15 and 16–20 sit in columns at x 1.82, 1.12, 0.4 and -0.33, each with rows at y -6.4,
    /// -7.15, -7.88, -8.67 and -9.45. Any other level value keeps the previous position.
    /// </summary>
    void levselect()
    {
        selectlev.localScale = new Vector3(4.18f, 4.03f, 0);
        if(level == 1)
        {
            selectlev.localPosition = new Vector3(1.82f, -6.4f, 0);
        }
        if (level == 2)
        {
            selectlev.localPosition = new Vector3(1.82f, -7.15f, 0);
        }
        if (level == 3)
        {
            selectlev.localPosition = new Vector3(1.82f, -7.88f, 0);
        }
        if (level == 4)
        {
            selectlev.localPosition = new Vector3(1.82f, -8.67f, 0);
        }
        if (level == 5)
        {
            selectlev.localPosition = new Vector3(1.82f, -9.45f, 0);
        }
        if (level == 6)
        {
            selectlev.localPosition = new Vector3(1.12f, -6.4f, 0);
        }
        if (level == 7)
        {
            selectlev.localPosition = new Vector3(1.12f, -7.15f, 0);
        }
        if (level == 8)
        {
            selectlev.localPosition = new Vector3(1.12f, -7.88f, 0);
        }
        if (level == 9)
        {
            selectlev.localPosition = new Vector3(1.12f, -8.67f, 0);
        }
        if (level == 10)
        {
            selectlev.localPosition = new Vector3(1.12f, -9.45f, 0);
        }
        if (level == 11)
        {
            selectlev.localPosition = new Vector3(0.4f, -6.4f, 0);
        }
        if (level == 12)
        {
            selectlev.localPosition = new Vector3(0.4f, -7.15f, 0);
        }
        if (level == 13)
        {
            selectlev.localPosition = new Vector3(0.4f, -7.88f, 0);
        }
        if (level == 14)
        {
            selectlev.localPosition = new Vector3(0.4f, -8.67f, 0);
        }
        if (level == 15)
        {
            selectlev.localPosition = new Vector3(0.4f, -9.45f, 0);
        }
        if (level == 16)
        {
            selectlev.localPosition = new Vector3(-0.33f, -6.4f, 0);
        }
        if (level == 17)
        {
            selectlev.localPosition = new Vector3(-0.33f, -7.15f, 0);
        }
        if (level == 18)
        {
            selectlev.localPosition = new Vector3(-0.33f, -7.88f, 0);
        }
        if (level == 19)
        {
            selectlev.localPosition = new Vector3(-0.33f, -8.67f, 0);
        }
        if (level == 20)
        {
            selectlev.localPosition = new Vector3(-0.33f, -9.45f, 0);
        }
        // Level 0 gets its own slot, with a wider and taller highlight than the grid cells.
        if (level == 0)
        {
            selectlev.localPosition = new Vector3(-1.91f, -7.91f, 0);
            selectlev.localScale = new Vector3(17f, 4.7f, 0);
        }
        Petol();
    }
    /// <summary>
    /// Stores nine groups of five ints, each under a key equal to its field name. Renaming a key
    /// here orphans any value already saved under the old key.
    /// </summary>
    void SaveTTH()
    {
        PlayerPrefs.SetInt("ivStat1", ivStat1);
        PlayerPrefs.SetInt("ivStat2", ivStat2);
        PlayerPrefs.SetInt("ivStat3", ivStat3);
        PlayerPrefs.SetInt("ivStat4", ivStat4);
        PlayerPrefs.SetInt("ivStat5", ivStat5);

        PlayerPrefs.SetInt("hotStat1", hotStat1);
        PlayerPrefs.SetInt("hotStat2", hotStat2);
        PlayerPrefs.SetInt("hotStat3", hotStat3);
        PlayerPrefs.SetInt("hotStat4", hotStat4);
        PlayerPrefs.SetInt("hotStat5", hotStat5);

        PlayerPrefs.SetInt("armStat1", armStat1);
        PlayerPrefs.SetInt("armStat2", armStat2);
        PlayerPrefs.SetInt("armStat3", armStat3);
        PlayerPrefs.SetInt("armStat4", armStat4);
        PlayerPrefs.SetInt("armStat5", armStat5);

        PlayerPrefs.SetInt("bugStat1", bugStat1);
        PlayerPrefs.SetInt("bugStat2", bugStat2);
        PlayerPrefs.SetInt("bugStat3", bugStat3);
        PlayerPrefs.SetInt("bugStat4", bugStat4);
        PlayerPrefs.SetInt("bugStat5", bugStat5);

        PlayerPrefs.SetInt("krazStat1", krazStat1);
        PlayerPrefs.SetInt("krazStat2", krazStat2);
        PlayerPrefs.SetInt("krazStat3", krazStat3);
        PlayerPrefs.SetInt("krazStat4", krazStat4);
        PlayerPrefs.SetInt("krazStat5", krazStat5);

        PlayerPrefs.SetInt("strmStat1", strmStat1);
        PlayerPrefs.SetInt("strmStat2", strmStat2);
        PlayerPrefs.SetInt("strmStat3", strmStat3);
        PlayerPrefs.SetInt("strmStat4", strmStat4);
        PlayerPrefs.SetInt("strmStat5", strmStat5);

        PlayerPrefs.SetInt("hornStat1", hornStat1);
        PlayerPrefs.SetInt("hornStat2", hornStat2);
        PlayerPrefs.SetInt("hornStat3", hornStat3);
        PlayerPrefs.SetInt("hornStat4", hornStat4);
        PlayerPrefs.SetInt("hornStat5", hornStat5);

        PlayerPrefs.SetInt("rodStat1", rodStat1);
        PlayerPrefs.SetInt("rodStat2", rodStat2);
        PlayerPrefs.SetInt("rodStat3", rodStat3);
        PlayerPrefs.SetInt("rodStat4", rodStat4);
        PlayerPrefs.SetInt("rodStat5", rodStat5);

        PlayerPrefs.SetInt("colStat1", colStat1);
        PlayerPrefs.SetInt("colStat2", colStat2);
        PlayerPrefs.SetInt("colStat3", colStat3);
        PlayerPrefs.SetInt("colStat4", colStat4);
        PlayerPrefs.SetInt("colStat5", colStat5);
    }
    /// <summary>
    /// CurrentCarTTH is called before any curStat value is read below. current 0 is the reset
    /// entry, and 1 to 5 are the five stats. rus equal to 1 picks Russian text, and any other value
    /// picks English.
    /// </summary>
    void TTH()
    {
        CurrentCarTTH();
        if (current == 0)
        {
            if(rus == 1)
            {
                TextOpicanie.GetComponent<Text>().text = "(ваш прогресс сохранится)";
                TextName.GetComponent<Text>().text = "Сбросить характеристики";
            }
            else
            {
                TextOpicanie.GetComponent<Text>().text = "(your progress will be saved)";
                TextName.GetComponent<Text>().text = "Reset stats";
            }
        }
        else
        {
            if (current == 1)
            {
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "+0.5% за уровень\nмаксимум +30% (60 уровень)";
                    // Stats 1 and 5 are stored as levels and shown as half a percent each, so
                    // curStat1 of 10 reads "+5%".
                    TextName.GetComponent<Text>().text = "Урон пуль +" + curStat1 * 0.5f + "%";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "+0.5% per level\nmaximum  +30% (level 60)";
                    TextName.GetComponent<Text>().text = "Bullet damage +" + curStat1 * 0.5f + "%";
                }
            }
            if (current == 2)
            {
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "+1% за уровень\nмаксимум +30% (30 уровень)";
                    TextName.GetComponent<Text>().text = "Скорострельность +" + curStat2 + "%";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "+1% per level\nmaximum  +30% (level 30)";
                    TextName.GetComponent<Text>().text = "Rate of fire +" + curStat2 + "%";
                }
            }
            if (current == 3)
            {
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "+1 хп за уровень\nмаксимум +30 хп (30 уровень)";
                    TextName.GetComponent<Text>().text = "Прочность +" + curStat3 + " хп";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "+1 hp per level\nmaximum  +30 hp (level 30)";
                    TextName.GetComponent<Text>().text = "Health points +" + curStat3;
                }
            }
            if (current == 4)
            {
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "+1 патрон за уровень\nмаксимум +50 патронов (50 уровень)";
                    TextName.GetComponent<Text>().text = "Боекомплект +" + curStat4;
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "+1 bullet per level\nmaximum  +50 bullets (level 50)";
                    TextName.GetComponent<Text>().text = "Ammunition +" + curStat4;
                }
            }
            if (current == 5)
            {
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "+0.5% за уровень\nмаксимум +25% (50 уровень)";
                    TextName.GetComponent<Text>().text = "Перез. способностей +" + curStat5 * 0.5f + "%";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "+0.5% per level\nmaximum  +25% (level 50)";
                    TextName.GetComponent<Text>().text = "Ability cooldown +" + curStat5 * 0.5f + "%";
                }
            }

            // The marker steps 0.4 left per stat: current 1 puts it at x 18.6 and current 5 at x
            // 17.
            CurrentTTH.localPosition = new Vector2(19 - current * 0.4f, -1.809f);
        }
        // current 0 and -1 park the marker at x 50. For -1 this overrides the 19.4 set just above.
        if ( current == 0 | current == -1)
        {
            CurrentTTH.localPosition = new Vector2(50, -1.809f);
        }
        // & binds tighter than |, so this tests whether the picked stat is below its cap (60, 30,
        // 30, 50, 50) and also whether curLvlStat is below curLvl. Example: current 2, curStat2
        // 29, curLvlStat 3, curLvl 4 shows Improve, while curStat2 30 hides it.
        if ((current == 1 & curStat1 < 60 | current == 2 & curStat2 < 30 | current == 3 & curStat3 < 30 | current == 4 & curStat4 < 50 | current == 5 & curStat5 < 50) & curLvlStat < curLvl)
        {
            Improve.SetActive(true);
        }
        else
        {
            Improve.SetActive(false);
        }

        // Reset appears only on the reset entry, only after at least one stat level has been
        // spent, and only with battery at 30 or more.
        if(current == 0 & curLvlStat > 0 & battery >= 30)
        {
            Reset.SetActive(true);
        }
        else
        {
            Reset.SetActive(false);
        }
    }
}
