/*
 * Shows one chosen game value as up to five digit sprites. Inspector flags choose the source, and
 * each set flag overwrites num in turn, so the last set flag checked in Update wins. The value is
 * optionally capped, always capped at 99999, converted to text, and each character is drawn into
 * nom1 to nom5, left-aligned or, with invert, right-aligned. Slots with no character get the n10
 * sprite. Start also loads the saved money into MainMenu.money.
 */
using UnityEngine;

public class a1 : MonoBehaviour {

	public bool bat;
	public bool pet;
	public bool curpet;
	public bool exp;
	public bool addDamage;
	public bool bon1;
	public bool bon2;
	public bool bon3;
	public bool bon4;
	public bool bon5;
	public bool bon6;
	public bool HP;
	public bool bullet;

	public bool levExp;
	public bool levMon;
	/// <summary>
	/// This is on by default and is checked first in Update, so it must be turned off to keep a
	/// tankKills value loaded in Start.
	/// </summary>
	public bool mon = true;
	/// <summary>
	/// The saved tankKills count is read once in Start; Update never refreshes it.
	/// </summary>
	public bool tankKills;

	public bool curStat1;
	public bool curStat2;
	public bool curStat3;
	public bool curStat4;
	public bool curStat5;

	public bool curCarLvl;
	public bool curCarLvlAvail;

	public bool Limit_99;
	public bool Limit_999;
	public bool Limit_9999;
	
	/// <summary>
	/// Right-aligns the text so the last character lands in nom5.
	/// </summary>
	public bool invert;

	public float num;
	public string str;

	/// <summary>
	/// Counts the characters drawn this frame. It decides how many slots get the blank n10 sprite
	/// and is reset to 0 at the end of Update.
	/// </summary>
	public int test;
	
	public SpriteRenderer nom1;
	public SpriteRenderer nom2;
	public SpriteRenderer nom3;
	public SpriteRenderer nom4;
	public SpriteRenderer nom5;
	
	public Sprite n0;
	public Sprite n1;
	public Sprite n2;
	public Sprite n3;
	public Sprite n4;
	public Sprite n5;
	public Sprite n6;
	public Sprite n7;
	public Sprite n8;
	public Sprite n9;
	/// <summary>
	/// Shown in any slot that gets no character this frame.
	/// </summary>
	public Sprite n10;
	// Use this for initialization
	void Start () {
		// Without a saved value, money starts at 0.
		if(PlayerPrefs.HasKey("money")){
			MainMenu.money = PlayerPrefs.GetInt("money");
		}else{
			MainMenu.money = 0;
		}
		if(tankKills){
			num = PlayerPrefs.GetInt("tankKills");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(mon)
			num=MainMenu.money;
		
		if(bat)
			num=MainMenu.battery;
		
		if(pet)
			num=Mathf.Floor(MainMenu.petrol/3);
		
		if(curpet)
			num=Mathf.Floor(MainMenu.curPetrol/3);
		
		// A carnumber with no branch here leaves num as the earlier checks set it.
		if(exp){
			if(CarSelect.carnumber==1){
				num=MainMenu.ivexp;
			}
			if(CarSelect.carnumber==2){
				num=MainMenu.hotexp;
			}
			if(CarSelect.carnumber==3){
				num=MainMenu.armexp;
			}
			if(CarSelect.carnumber==4){
				num=MainMenu.bugexp;
			}
			if(CarSelect.carnumber==5){
				num=MainMenu.krazexp;
			}
			if(CarSelect.carnumber==6){
				num=MainMenu.strmexp;
			}
			if(CarSelect.carnumber==7){
				num=MainMenu.hornexp;
			}
			if(CarSelect.carnumber==8){
				num=MainMenu.rodexp;
			}
			if(CarSelect.carnumber==13){
				num=MainMenu.colexp;
			}
		}
		
		if(addDamage){
			// Shown as a percentage. The 0.01 nudge stops a float such as 0.35, stored just below
			// that value, from truncating to 34.
			num=(int)(MainMenu.addDamage*100+0.01f);
		}
		
		if(bon1)
			num=MainMenu.bonus1;
		if(bon2)
			num=MainMenu.bonus2;
		if(bon3)
			num=MainMenu.bonus3;
		if(bon4)
			num=MainMenu.bonus4;
		if(bon5)
			num=MainMenu.bonus5;
		if(bon6)
			num=MainMenu.bonus6;
		// Health is rounded down, so 12.7 shows as 12.
		if(HP)
			num=Mathf.Floor(Car.currentHP);
		if(bullet)
			num=CarShoot.currentBK;
		if(levExp)
			num=Results.levelExp;
		if(levMon)
			num=Results.levelMoney;

		if(curStat1)
			num=MainMenu.curStat1;
		if(curStat2)
			num=MainMenu.curStat2;
		if(curStat3)
			num=MainMenu.curStat3;
		if(curStat4)
			num=MainMenu.curStat4;
		if(curStat5)
			num=MainMenu.curStat5;

		if(curCarLvl)
			num=MainMenu.curLvl;
		
		if(curCarLvlAvail)
			num=MainMenu.curLvl-MainMenu.curLvlStat;
		
		// If several Limit flags are set, the smallest cap wins, because each one can only lower
		// num.
		if(Limit_99){
			if(num>99)num=99;
		}
		if(Limit_999){
			if(num>999)num=999;
		}
		if(Limit_9999){
			if(num>9999)num=9999;
		}
		
		// There are only five slots, so this cap applies whatever the Limit flags say.
		if(num>99999)num=99999;
		
		// A character that is not a digit, such as a minus sign or decimal point, matches no
		// branch, so its slot keeps the sprite it had last frame.
		str = num.ToString();
		
		
		// Left-aligned: character i goes to slot i+1. Example: num 42 puts n4 in nom1 and n2 in
		// nom2, and n10 in nom3 to nom5.
		if(!invert){
			for(int i=0; i<str.Length; i++)
			{
				test+=1;
				
				if(i==0){
					
					if (str[i]=='0')
					{
						nom1.sprite = n0;
					}
					if (str[i]=='1')
					{
						nom1.sprite = n1;
					}
					if (str[i]=='2')
					{
						nom1.sprite = n2;
					}
					if (str[i]=='3')
					{
						nom1.sprite = n3;
					}
					if (str[i]=='4')
					{
						nom1.sprite = n4;
					}
					if (str[i]=='5')
					{
						nom1.sprite = n5;
					}
					if (str[i]=='6')
					{
						nom1.sprite = n6;
					}
					if (str[i]=='7')
					{
						nom1.sprite = n7;
					}
					if (str[i]=='8')
					{
						nom1.sprite = n8;
					}
					if (str[i]=='9')
					{
						nom1.sprite = n9;
					}
				}
				
				
				
				if(i==1){
					
					if (str[i]=='0')
					{
						nom2.sprite = n0;
					}
					if (str[i]=='1')
					{
						nom2.sprite = n1;
					}
					if (str[i]=='2')
					{
						nom2.sprite = n2;
					}
					if (str[i]=='3')
					{
						nom2.sprite = n3;
					}
					if (str[i]=='4')
					{
						nom2.sprite = n4;
					}
					if (str[i]=='5')
					{
						nom2.sprite = n5;
					}
					if (str[i]=='6')
					{
						nom2.sprite = n6;
					}
					if (str[i]=='7')
					{
						nom2.sprite = n7;
					}
					if (str[i]=='8')
					{
						nom2.sprite = n8;
					}
					if (str[i]=='9')
					{
						nom2.sprite = n9;
					}
				}
				
				if(i==2){
					
					if (str[i]=='0')
					{
						nom3.sprite = n0;
					}
					if (str[i]=='1')
					{
						nom3.sprite = n1;
					}
					if (str[i]=='2')
					{
						nom3.sprite = n2;
					}
					if (str[i]=='3')
					{
						nom3.sprite = n3;
					}
					if (str[i]=='4')
					{
						nom3.sprite = n4;
					}
					if (str[i]=='5')
					{
						nom3.sprite = n5;
					}
					if (str[i]=='6')
					{
						nom3.sprite = n6;
					}
					if (str[i]=='7')
					{
						nom3.sprite = n7;
					}
					if (str[i]=='8')
					{
						nom3.sprite = n8;
					}
					if (str[i]=='9')
					{
						nom3.sprite = n9;
					}
				}
				
				if(i==3){
					
					if (str[i]=='0')
					{
						nom4.sprite = n0;
					}
					if (str[i]=='1')
					{
						nom4.sprite = n1;
					}
					if (str[i]=='2')
					{
						nom4.sprite = n2;
					}
					if (str[i]=='3')
					{
						nom4.sprite = n3;
					}
					if (str[i]=='4')
					{
						nom4.sprite = n4;
					}
					if (str[i]=='5')
					{
						nom4.sprite = n5;
					}
					if (str[i]=='6')
					{
						nom4.sprite = n6;
					}
					if (str[i]=='7')
					{
						nom4.sprite = n7;
					}
					if (str[i]=='8')
					{
						nom4.sprite = n8;
					}
					if (str[i]=='9')
					{
						nom4.sprite = n9;
					}
				}
				
				if(i==4){
					
					if (str[i]=='0')
					{
						nom5.sprite = n0;
					}
					if (str[i]=='1')
					{
						nom5.sprite = n1;
					}
					if (str[i]=='2')
					{
						nom5.sprite = n2;
					}
					if (str[i]=='3')
					{
						nom5.sprite = n3;
					}
					if (str[i]=='4')
					{
						nom5.sprite = n4;
					}
					if (str[i]=='5')
					{
						nom5.sprite = n5;
					}
					if (str[i]=='6')
					{
						nom5.sprite = n6;
					}
					if (str[i]=='7')
					{
						nom5.sprite = n7;
					}
					if (str[i]=='8')
					{
						nom5.sprite = n8;
					}
					if (str[i]=='9')
					{
						nom5.sprite = n9;
					}
				}
			}
			
			// Slots past the last character get n10; with test 2, that is nom3, nom4 and nom5.
			if(test<1){
				nom1.sprite = n10;
			}
			if(test<2){
				nom2.sprite = n10;
			}
			if(test<3){
				nom3.sprite = n10;
			}
			if(test<4){
				nom4.sprite = n10;
			}
			if(test<5){
				nom5.sprite = n10;
			}
			test=0;
			
		}else{
			
			// Right-aligned: i starts at 5 minus the length, and character i-(5-length) goes to
			// slot i+1. Example: num 42 runs i 3 and 4, putting n4 in nom4 and n2 in nom5.
			for(int i=5-str.Length; i<5; i++)
			{
				test+=1;
				
				if(i==0){
					
					// nom1 is reached only when the text has five characters; the offset is then
					// 0, so str[i] is the correct character.
					if (str[i]=='0')
					{
						nom1.sprite = n0;
					}
					if (str[i]=='1')
					{
						nom1.sprite = n1;
					}
					if (str[i]=='2')
					{
						nom1.sprite = n2;
					}
					if (str[i]=='3')
					{
						nom1.sprite = n3;
					}
					if (str[i]=='4')
					{
						nom1.sprite = n4;
					}
					if (str[i]=='5')
					{
						nom1.sprite = n5;
					}
					if (str[i]=='6')
					{
						nom1.sprite = n6;
					}
					if (str[i]=='7')
					{
						nom1.sprite = n7;
					}
					if (str[i]=='8')
					{
						nom1.sprite = n8;
					}
					if (str[i]=='9')
					{
						nom1.sprite = n9;
					}
				}
				if(i==1){
					
					if (str[i-(5-str.Length)]=='0')
					{
						nom2.sprite = n0;
					}
					if (str[i-(5-str.Length)]=='1')
					{
						nom2.sprite = n1;
					}
					if (str[i-(5-str.Length)]=='2')
					{
						nom2.sprite = n2;
					}
					if (str[i-(5-str.Length)]=='3')
					{
						nom2.sprite = n3;
					}
					if (str[i-(5-str.Length)]=='4')
					{
						nom2.sprite = n4;
					}
					if (str[i-(5-str.Length)]=='5')
					{
						nom2.sprite = n5;
					}
					if (str[i-(5-str.Length)]=='6')
					{
						nom2.sprite = n6;
					}
					if (str[i-(5-str.Length)]=='7')
					{
						nom2.sprite = n7;
					}
					if (str[i-(5-str.Length)]=='8')
					{
						nom2.sprite = n8;
					}
					if (str[i-(5-str.Length)]=='9')
					{
						nom2.sprite = n9;
					}
				}
				
				if(i==2){
					
					if (str[i-(5-str.Length)]=='0')
					{
						nom3.sprite = n0;
					}
					if (str[i-(5-str.Length)]=='1')
					{
						nom3.sprite = n1;
					}
					if (str[i-(5-str.Length)]=='2')
					{
						nom3.sprite = n2;
					}
					if (str[i-(5-str.Length)]=='3')
					{
						nom3.sprite = n3;
					}
					if (str[i-(5-str.Length)]=='4')
					{
						nom3.sprite = n4;
					}
					if (str[i-(5-str.Length)]=='5')
					{
						nom3.sprite = n5;
					}
					if (str[i-(5-str.Length)]=='6')
					{
						nom3.sprite = n6;
					}
					if (str[i-(5-str.Length)]=='7')
					{
						nom3.sprite = n7;
					}
					if (str[i-(5-str.Length)]=='8')
					{
						nom3.sprite = n8;
					}
					if (str[i-(5-str.Length)]=='9')
					{
						nom3.sprite = n9;
					}
				}
				
				if(i==3){
					
					if (str[i-(5-str.Length)]=='0')
					{
						nom4.sprite = n0;
					}
					if (str[i-(5-str.Length)]=='1')
					{
						nom4.sprite = n1;
					}
					if (str[i-(5-str.Length)]=='2')
					{
						nom4.sprite = n2;
					}
					if (str[i-(5-str.Length)]=='3')
					{
						nom4.sprite = n3;
					}
					if (str[i-(5-str.Length)]=='4')
					{
						nom4.sprite = n4;
					}
					if (str[i-(5-str.Length)]=='5')
					{
						nom4.sprite = n5;
					}
					if (str[i-(5-str.Length)]=='6')
					{
						nom4.sprite = n6;
					}
					if (str[i-(5-str.Length)]=='7')
					{
						nom4.sprite = n7;
					}
					if (str[i-(5-str.Length)]=='8')
					{
						nom4.sprite = n8;
					}
					if (str[i-(5-str.Length)]=='9')
					{
						nom4.sprite = n9;
					}
				}
				
				if(i==4){
					
					if (str[i-(5-str.Length)]=='0')
					{
						nom5.sprite = n0;
					}
					if (str[i-(5-str.Length)]=='1')
					{
						nom5.sprite = n1;
					}
					if (str[i-(5-str.Length)]=='2')
					{
						nom5.sprite = n2;
					}
					if (str[i-(5-str.Length)]=='3')
					{
						nom5.sprite = n3;
					}
					if (str[i-(5-str.Length)]=='4')
					{
						nom5.sprite = n4;
					}
					if (str[i-(5-str.Length)]=='5')
					{
						nom5.sprite = n5;
					}
					if (str[i-(5-str.Length)]=='6')
					{
						nom5.sprite = n6;
					}
					if (str[i-(5-str.Length)]=='7')
					{
						nom5.sprite = n7;
					}
					if (str[i-(5-str.Length)]=='8')
					{
						nom5.sprite = n8;
					}
					if (str[i-(5-str.Length)]=='9')
					{
						nom5.sprite = n9;
					}
				}
			}
			
			// Blank filling works from the left: with test 2, nom3, nom2 and nom1 get n10, leaving
			// the two digits in nom4 and nom5.
			if(test<1){
				nom5.sprite = n10;
			}
			if(test<2){
				nom4.sprite = n10;
			}
			if(test<3){
				nom3.sprite = n10;
			}
			if(test<4){
				nom2.sprite = n10;
			}
			if(test<5){
				nom1.sprite = n10;
			}
			test=0;
		}
	}
}
