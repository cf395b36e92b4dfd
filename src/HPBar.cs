/*
 * Drives the player's health bar from the static Car.currentHP and Car.HP every frame. It scales
 * the bar, tints it from green through yellow to red, and layers timed flashes for damage, healing
 * and buggytime, which other code starts by setting the public static timers. It also spends
 * stored bonus5 points to regenerate HP below a MainMenu.bon5mode percentage, and drains a melee
 * regen pool into HP for one car setting.
 */
using UnityEngine;

public class HPBar : MonoBehaviour {


	public static float damagetime=0;
	public static float greentime=0;

	public static float G=1;
	public static float R;
	public static float B;

	private float regentimer;

	private float meleeRegentimer;

	public static float buggytime;

	public SpriteRenderer sprite1;

	public GameObject statik;

	public SpriteRenderer sprite2;

	public Transform meleeBar;

	public Texture2D bloodscreen;

	public GameObject arrowup;

	public GameObject hpbonus;

	public GameObject Krazhpbonus;

	public GameObject reginfo;

	public SpriteRenderer reginbutton;
	void Start () {
	
		// These static timers persist between scenes, so a new bar starts without a leftover
		// flash.
		damagetime=0;
		greentime=0;
		regentimer = 0;
		meleeRegentimer=0;
		statik.transform.localScale = new Vector3(0.4f*Car.HP,3f,0);
		}

	void OnGUI () {
		if (damagetime>0) {
						// Alpha is damagetime*2, so the overlay is opaque at 0.5 s left and fades
						// to clear as the timer runs out.
						GUI.color=new Color(0.5f,0,0,damagetime*2f);
						GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bloodscreen);

				}
		if ((CarSelect.carnumber==8)&(Sposobnosti.sp2==2)) {
			GUI.color=new Color(0.5f,0.2f,0,0.2f);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bloodscreen);
			}

}

	// Update is called once per frame
	void Update () {

		transform.localScale = new Vector3(0.4f*Car.currentHP,3f,0);
		Color temp = sprite1.color;
						// With HP 10, a current HP of 7.5 gives R 0.5 and G 1, and a current HP of
						// 2.5 gives R 1 and G 0.5.
						if (Car.currentHP/Car.HP>0.5f) {
								R=1-(Car.currentHP-0.5f*Car.HP)/(0.5f*Car.HP);
						} else {R=1;}
						if (Car.currentHP/Car.HP<=0.5f) {
								G=Car.currentHP/(0.5f*Car.HP);
						} else {G=1;}
		B=0;
		arrowup.SetActive(false);
		hpbonus.SetActive(false);
		Krazhpbonus.SetActive(false);
		if (damagetime>0) {
			damagetime-=Time.deltaTime;
			B-=10*damagetime;
			R+=15*damagetime;
			G-=10*damagetime;
		}
		if (greentime>0) {
						greentime-=Time.deltaTime;
						B+=0.5f*greentime;
						R-=1*greentime;
						G+=1*greentime;
						arrowup.SetActive(true);
			if ((CarSelect.carnumber==5)&(MainMenu.KrazRepair==2)) {
				Krazhpbonus.SetActive(true);
				}
			else hpbonus.SetActive(true);
				}
		if (Car.currentHP/Car.HP<=MainMenu.bon5mode/100f) {
						MainMenu.bon5=true;
			}
				else MainMenu.bon5=false;
		if (MainMenu.bon5==true) {
			if (MainMenu.bonus5>=1) {
				reginbutton.color= new Color(0.1f,0.8f,0.2f,0.8f);
				}
			else 
				reginbutton.color= new Color(0.9f,0.6f,0.0f,0.6f);
				}
			else {reginbutton.color= new Color(0.0f,0.1f,0,0.4f);}

		if ((MainMenu.bonus5>=1) & (MainMenu.bon5==true) & (Car.currentHP<Car.HP)) {
			regentimer+=Time.deltaTime;
			// Every 3 s of accumulated time adds 1 HP and spends one bonus5 point, which is saved
			// to PlayerPrefs. Subtracting 3 keeps the leftover time.
			if (regentimer>=3) {
				Car.currentHP+=1; regentimer-=3; MainMenu.bonus5-=1; PlayerPrefs.SetInt("bonus5",MainMenu.bonus5);
				// On level 20, reaching full HP through this regen sets LevelStatus to 7 and
				// stores lev20.
				if ((MainMenu.level==20) & (Car.currentHP>=Car.HP)) {PlayerPrefs.SetInt("lev20",1); Car.LevelStatus=7;}
				}
			if (regentimer<=0.5f) {
				B=1-regentimer*2;
				R+=0.5f-regentimer;
				G+=0.5f-regentimer;
				arrowup.SetActive(true);
				}
		reginfo.SetActive(true);
				}
				else reginfo.SetActive(false);

		if ((CarSelect.carnumber==7) & (MainMenu.HornRegen==2)) {
			// This cap keeps the bar preview and the drain from pushing HP past the maximum.
			if (Car.currentHP+Car.meleeRegen>Car.HP) {Car.meleeRegen=Car.HP-Car.currentHP;}
			meleeBar.localScale = new Vector3(0.4f*(Car.currentHP+Car.meleeRegen),1.5f,0);
			if (meleeRegentimer>0) {
				meleeRegentimer-=Time.deltaTime;
				}
			// Drains one point every 0.5 s; the last step gives what is left, even under a point.
			if ((meleeRegentimer<=0) & (Car.meleeRegen>0)) {
				float point=Mathf.Min(Car.meleeRegen,1);
				Car.currentHP+=point;Car.meleeRegen-=point; meleeRegentimer+=0.5f;
					}
				}

		if (buggytime>0) {
			buggytime-=Time.deltaTime;
			B=0.9f;
			R=0.7f;
			G=1;
			arrowup.SetActive(true);
		}
		// The flashes can push channels outside 0..1, so they are clamped before use.
		R=Mathf.Clamp(R,0,1);
		G=Mathf.Clamp(G,0,1);
		B=Mathf.Clamp(B,0,1);
				temp.r=R;temp.g=G; temp.b=B;
				sprite1.color = temp;
				sprite2.color = temp;
	
		}
	
}
