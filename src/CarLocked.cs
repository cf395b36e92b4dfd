/*
 * Decides in Start whether this object stays active, after loading the saved unlocked level and
 * money into MainMenu statics. Each enabled flag compares saved progress with the threshold p and
 * deactivates the object when it is met. The flags are tested independently, so any one that
 * matches hides it.
 */
using UnityEngine;
public class CarLocked : MonoBehaviour {

    public int p;
    public bool lev = true;
    public bool lev5;
    public bool lev10;
    public bool lev15;
    public bool lev20;
    public bool ivExp;
    public bool hotExp;

    void Start()
    {
        if (PlayerPrefs.HasKey("levlok")) MainMenu.levelunlock = PlayerPrefs.GetInt("levlok");
        if (PlayerPrefs.HasKey("money")) MainMenu.money = PlayerPrefs.GetInt("money");
        // lev is true by default, so this test applies unless it is turned off. With p at 5, a
        // saved levlok of 7 hides the object.
        if (lev && MainMenu.levelunlock >= p)
        {
            this.gameObject.SetActive(false);
        }
        // This reduces to: the key is saved as 1, or the unlocked level is still below p. The same
        // pattern repeats for lev10, lev15 and lev20.
        if (lev5 && (PlayerPrefs.HasKey("lev5") || MainMenu.levelunlock < p) && (PlayerPrefs.GetInt("lev5") == 1 || MainMenu.levelunlock < p))
        {
            this.gameObject.SetActive(false);
        }
        if (lev10 && (PlayerPrefs.HasKey("lev10") || MainMenu.levelunlock < p) && (PlayerPrefs.GetInt("lev10") == 1 || MainMenu.levelunlock < p))
        {
            this.gameObject.SetActive(false);
        }
        if (lev15 && (PlayerPrefs.HasKey("lev15") || MainMenu.levelunlock < p) && (PlayerPrefs.GetInt("lev15") == 1 || MainMenu.levelunlock < p))
        {
            this.gameObject.SetActive(false);
        }
        if (lev20 && (PlayerPrefs.HasKey("lev20") || MainMenu.levelunlock < p) && (PlayerPrefs.GetInt("lev20") == 1 || MainMenu.levelunlock < p))
        {
            this.gameObject.SetActive(false);
        }
        if (ivExp && PlayerPrefs.HasKey("ivexp"))
        {
            if (PlayerPrefs.GetInt("ivexp") >= p)
            {
                this.gameObject.SetActive(false);
            }
        }

        if (hotExp && PlayerPrefs.HasKey("hotexp"))
        {
            if (PlayerPrefs.GetInt("hotexp") >= p)
            {
                this.gameObject.SetActive(false);
            }
        }
    }

}
