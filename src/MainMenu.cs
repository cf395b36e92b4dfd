/*
 * Declares the state for a Unity main-menu MonoBehaviour, with no methods in this part of the
 * partial class. Static fields hold one value for the whole process, shared by every MainMenu
 * instance, and keep it after any one component is destroyed. Public instance fields are
 * serialized by Unity, so values saved in the scene or prefab replace the initializers written
 * here. Private fields with initializers form fixed lookup tables: a petrol amount per car family,
 * a price per upgrade tier, and experience values for the top tiers.
 */
using UnityEngine;

public partial class MainMenu: MonoBehaviour{
	public static int price;
	public static float exp;
	public static int bonusprice;
	public static int Addcount;
	public static int LevelAddcount;
	public static bool LockedCar;
	public static float LockAlert;

	/// <summary>
	/// Six bonus entries are numbered to match the bon1p to bon6p prices near the end. bon6 is a
	/// float while bon1 to bon5 are bools, so code treating the bon fields alike must handle bon6
	/// separately.
	/// </summary>
	public static int bonus1;
	public static int bonus2;
	public static int bonus3;
	public static int bonus4;
	public static int bonus5;
	public static int bonus6;
	public static bool bon1;
	public static bool bon2;
	public static bool bon3;
	public static bool bon4;
	public static bool bon5;
	public static float bon6;
	public static int bon4mode;
	public static int bon5mode;
	public static int bon6mode;

	public GameObject LbonArrow;
	public GameObject RbonArrow;

	public GameObject Panel;
	public GameObject PanelBG;
	public GameObject openP;
	public GameObject closeP;
	/// <summary>
	/// Serialized, so it starts as whatever the Inspector saved, and false if nothing was saved.
	/// </summary>
	public bool PanelOn;
	public GameObject TextOpicanie;
	public GameObject TextName;
	public GameObject TextBonus;

	/// <summary>
	/// Static ints and floats start at 0 and static bools at false until some code assigns them.
	/// </summary>
	public static int level;
	public static int money;
	public static int battery;
	public static int petrol;
	public static int score;
	public static int levelunlock;
	public static int rus;
	public static float mus;
	public static float sound;
	public static int buttons;
	public static int crashscreen;
	public GameObject page1;
	public GameObject page2;
	public GameObject BuyCar;
	public static int colbuy;
	public GameObject CarLocked13;

	/// <summary>
	/// Nine car families share one naming scheme: the prefixes iv, hot, arm, bug, kraz, strm, horn,
	/// rod and col, each followed by exp, Lvl, LvlStat, Stat1 to Stat5, Paint1, Petrol and the tier
	/// prices. A new family needs a field in every one of these groups. SumExp is the only exp
	/// field without a prefix.
	/// </summary>
	public static int SumExp;
	public static int ivexp;
	public static int hotexp;
	public static int armexp;
	public static int bugexp;
	public static int krazexp;
	public static int strmexp;
	public static int hornexp;
	public static int rodexp;
	public static int colexp;
	/// <summary>
	/// Unlike the static per-family Lvl fields, this is an instance field, so each MainMenu
	/// component has its own value and it is lost with the component.
	/// </summary>
	public int lvl;
	public static int ivLvl;
	public static int hotLvl;
	public static int armLvl;
	public static int bugLvl;
	public static int krazLvl;
	public static int strmLvl;
	public static int hornLvl;
	public static int rodLvl;
	public static int colLvl;
	public static int ivLvlStat;
	public static int hotLvlStat;
	public static int armLvlStat;
	public static int bugLvlStat;
	public static int krazLvlStat;
	public static int strmLvlStat;
	public static int hornLvlStat;
	public static int rodLvlStat;
	public static int colLvlStat;
	public static int ivStat1;
	public static int ivStat2;
	public static int ivStat3;
	public static int ivStat4;
	public static int ivStat5;
	public static int hotStat1;
	public static int hotStat2;
	public static int hotStat3;
	public static int hotStat4;
	public static int hotStat5;
	public static int armStat1;
	public static int armStat2;
	public static int armStat3;
	public static int armStat4;
	public static int armStat5;
	public static int bugStat1;
	public static int bugStat2;
	public static int bugStat3;
	public static int bugStat4;
	public static int bugStat5;
	public static int krazStat1;
	public static int krazStat2;
	public static int krazStat3;
	public static int krazStat4;
	public static int krazStat5;
	public static int strmStat1;
	public static int strmStat2;
	public static int strmStat3;
	public static int strmStat4;
	public static int strmStat5;
	public static int hornStat1;
	public static int hornStat2;
	public static int hornStat3;
	public static int hornStat4;
	public static int hornStat5;
	public static int rodStat1;
	public static int rodStat2;
	public static int rodStat3;
	public static int rodStat4;
	public static int rodStat5;
	public static int colStat1;
	public static int colStat2;
	public static int colStat3;
	public static int colStat4;
	public static int colStat5;
	/// <summary>
	/// Holds the same set of fields as one family (Lvl, LvlStat, Stat1 to Stat5, Petrol) without a
	/// prefix, so a single car's values fit here. A stat added to the families also needs a field
	/// here.
	/// </summary>
	public static int curLvl;
	public static int curLvlStat;
	public static int curStat1;
	public static int curStat2;
	public static int curStat3;
	public static int curStat4;
	public static int curStat5;
	public static int curPetrol;
	public static float addDamage;

	/// <summary>
	/// GUIStyle fields are serialized, so their fonts, colours and textures come from the
	/// Inspector.
	/// </summary>
	public GUIStyle Garage;
	public GUIStyle Lite;
	public GUIStyle Tunbutton;

	public Texture2D crash;

	public GameObject Cam;
	public float poz;
	public float lev;
	public bool tap;
	public float taplock;
	public float taplocktime;
	public float pause;
	public int mig;
	public Transform slot;
	public Transform selecttun;
	public Transform selectlev;
	/// <summary>
	/// Nine art objects numbered 1 to 8 and then 13, the same numbering as the car objects below
	/// and the same count as the car families.
	/// </summary>
	public GameObject art1;
	public GameObject art2;
	public GameObject art3;
	public GameObject art4;
	public GameObject art5;
	public GameObject art6;
	public GameObject art7;
	public GameObject art8;
	public GameObject art13;
	/// <summary>
	/// Private and without SerializeField, so Unity does not fill it. It stays null until code
	/// assigns it.
	/// </summary>
	AudioSource audio;
	public AudioClip klik;
	public AudioClip car;
	public AudioClip bum;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car13;
	public static int lev5;
	public static int lev10;
	public static int lev15;
	public static int lev20;
	public static int lev25;

	public GameObject BuyPaint;
	public GameObject Buy;
	public GameObject Select;
	public GameObject Remove;
	public GameObject Unavailable;
	public GameObject ImproveIndicator;
	public GameObject Improve;
	public GameObject Reset;
	public Transform CurrentTTH;
	public GameObject DayBonus;
	public GameObject Arrow;
	public GameObject GPgamepad;
	public SpriteRenderer PetrolAlert;
	public GameObject buttons1;
	public GameObject buttons2;
	public GameObject buttons3;
	public Transform curSound;
	public Transform curMus;
	public GameObject HELP;
	public GameObject AboutIndicator;
	bool helpscreen;

	public Transform bonusslot;
	public GameObject buyBonusM;
	public GameObject buyBonusC;
	public GameObject bonusSettings;
	public GameObject indicatorInet;
	public GameObject indicatorAD;
	public static int curbonus;

	public static int IvPaint1;
	public static int HotPaint1;
	public static int ArmPaint1;
	public static int BugPaint1;
	public static int KrazPaint1;
	public static int StrmPaint1;
	public static int HornPaint1;
	public static int RodPaint1;
	public static int ColPaint1;
	/// <summary>
	/// Start at 0 each time the component is created, and unlike the static Paint1 fields they do
	/// not outlive it.
	/// </summary>
	int iv0p;
	int hot0p;
	int arm0p;
	int bug0p;
	int kraz0p;
	int strm0p;
	int horn0p;
	int rod0p;
	int col0p;

	public GameObject screen;
	public GameObject screen2;
	public GameObject Loading;
	public GameObject Loadingrus;
	/// <summary>
	/// Twelve serialized references, slot0 to slot11.
	/// </summary>
	public GameObject slot0;
	public GameObject slot1;
	public GameObject slot2;
	public GameObject slot3;
	public GameObject slot4;
	public GameObject slot5;
	public GameObject slot6;
	public GameObject slot7;
	public GameObject slot8;
	public GameObject slot9;
	public GameObject slot10;
	public GameObject slot11;
	/// <summary>
	/// Private fields are not serialized, so these initializers are the values in use and editing
	/// them changes behaviour directly.
	/// </summary>
	private int page=1;
	/// <summary>
	/// Petrol per family, from 30 for bug up to 90 for kraz.
	/// </summary>
	private int ivPetrol = 36;
	private int hotPetrol = 45;
	private int armPetrol = 60;
	private int bugPetrol = 30;
	private int krazPetrol = 90;
	private int strmPetrol = 75;
	private int hornPetrol = 48;
	private int rodPetrol = 51;
	private int colPetrol = 60;
	/// <summary>
	/// The initializers 6.0 and 7.0 apply only when the component is first added. After that the
	/// value saved in the scene wins.
	/// </summary>
	public float movex=6.0f;
	public float movey=7.0f;
	int current = -1;
	/// <summary>
	/// Tier prices per family. iv, hot, arm and bug stop at tier 10, while kraz, strm, horn, rod
	/// and col go to tier 11, so only those five have an 11th price. Prices do not always rise:
	/// hot2p is 1000 but hot3p is 770, and strm holds 1000 for tiers 1 to 7.
	/// </summary>
	private int iv1p = 100; 
	private int iv2p=280;
	private int iv3p=300;
	private int iv4p=250;
	private int iv5p=270;
	private int iv6p=320;
	private int iv7p=400;
	private int iv8p=300;
	private int iv9p=500;
	private int iv10p=1200;
	private int hot1p=350; 
	private int hot2p=1000;
	private int hot3p=770;
	private int hot4p=970;
	private int hot5p=1100;
	private int hot6p=950;
	private int hot7p=1200;
	private int hot8p=500;
	private int hot9p=900;
	private int hot10p=1900;
	private int arm1p=400; 
	private int arm2p=880;
	private int arm3p=750;
	private int arm4p=800;
	private int arm5p=800;
	private int arm6p=1250;
	private int arm7p=1300;
	private int arm8p=1200;
	private int arm9p=1500;
	private int arm10p=2300;
	private int bug1p=570; 
	private int bug2p=760;
	private int bug3p=1200;
	private int bug4p=1100;
	private int bug5p=1300;
	private int bug6p=1280;
	private int bug7p=1500;
	private int bug8p=2200;
	private int bug9p=2700;
	private int bug10p=3500;
	private int kraz1p=900; 
	private int kraz2p=1300;
	private int kraz3p=1200;
	private int kraz4p=1100;
	private int kraz5p=1500;
	private int kraz6p=1300;
	private int kraz7p=2000;
	private int kraz8p=2000;
	private int kraz9p=3900;
	private int kraz10p=4500;
	private int kraz11p=8000;
	private int strm1p=1000; 
	private int strm2p=1000;
	private int strm3p=1000;
	private int strm4p=1000;
	private int strm5p=1000;
	private int strm6p=1000;
	private int strm7p=1000;
	private int strm8p=2000;
	private int strm9p=3000;
	private int strm10p=4000;
	private int strm11p=5000;
	private int horn1p=1400;
	private int horn2p=1600; 
	private int horn3p=2000;
	private int horn4p=1500;
	private int horn5p=2000;
	private int horn6p=2500;
	private int horn7p=3000;
	private int horn8p=4000;
	private int horn9p=5000;
	private int horn10p=9500;
	private int horn11p=18000;
	private int rod1p=2000; 
	private int rod2p=2000;
	private int rod3p=2000;
	private int rod4p=2000;
	private int rod5p=2000;
	private int rod6p=2000;
	private int rod7p=2000;
	private int rod8p=5000;
	private int rod9p=6400;
	private int rod10p=11000;
	private int rod11p=19500;
	private int col1p=1500; 
	private int col2p=2700;
	private int col3p=2600;
	private int col4p=2800;
	private int col5p=2000;
	private int col6p=2000;
	private int col7p=3500;
	private int col8p=5000;
	private int col9p=8000;
	private int col10p=12000;
	private int col11p=20000;

	/// <summary>
	/// Experience values exist only from tier 8 up. They run to tier 10 for iv to bug and to tier
	/// 11 for kraz to col, ending at the same last tier as each family's price table.
	/// </summary>
	private int iv8exp=150;
	private int iv9exp=800;
	private int iv10exp=1500;
	private int hot8exp=175;
	private int hot9exp=950;
	private int hot10exp=1700;
	private int arm8exp=600;
	private int arm9exp=1750;
	private int arm10exp=3000;
	private int bug8exp=900;
	private int bug9exp=2000;
	private int bug10exp=4000;
	private int kraz8exp=1000;
	private int kraz9exp=2500;
	private int kraz10exp=4500;
	private int kraz11exp=8000;
	private int strm8exp=1000;
	private int strm9exp=2500;
	private int strm10exp=4500;
	private int strm11exp=8000;
	private int horn8exp=2000;
	private int horn9exp=4500;
	private int horn10exp=10000;
	private int horn11exp=15000;
	private int rod8exp=1000;
	private int rod9exp=2500;
	private int rod10exp=4500;
	private int rod11exp=8000;
	private int col8exp=700;
	private int col9exp=2500;
	private int col10exp=5000;
	private int col11exp=10000;

	/// <summary>
	/// bon1p to bon3p are all 5, while bon4p, bon5p and bon6p are 200, 450 and 100.
	/// </summary>
	private int bon1p=5;
	private int bon2p=5;
	private int bon3p=5;
	private int bon4p=200;
	private int bon5p=450;
	private int bon6p=100;

	/// <summary>
	/// Static, so one assignment is shared by every instance and stays set after the component is
	/// destroyed. Invoking either delegate while it is null throws NullReferenceException.
	/// </summary>
	private static System.Action<bool> boolCallback1;
	private static System.Action<bool> boolCallback2;
}
