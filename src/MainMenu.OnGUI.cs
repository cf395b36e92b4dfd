/*
 * Draws the main menu with IMGUI buttons that have empty labels and are sized as fractions of the
 * screen, and reads and writes the player's fuel, batteries, money, paints, upgrades and stats in
 * PlayerPrefs. Each pass first refills fuel from the minutes elapsed since the previous pass and
 * stores a fresh timestamp. It then updates the alert, the indicators and the purchase panel, and
 * runs the block for the screen chosen by the pair poz and lev: garage, settings, about, car
 * selection, paints and upgrades, stat points, level map and bonus shop. These blocks are separate
 * ifs in a fixed order, so a button or swipe that changes poz or lev can let a later block run in
 * the same pass. Purchases and choices are saved at once and then refreshed through Activ, Tun,
 * TTH or CurrentCarTTH.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class MainMenu : MonoBehaviour {

	/// <summary>
	/// Unity calls OnGUI once per GUI event, which can be several times per frame, so everything
	/// here repeats within a frame, including the refill, the countdowns and every PlayerPrefs
	/// write. GUI.Button returns true only on the event where a click on its rect completes.
	/// </summary>
	void OnGUI() {

		// The refill needs all four keys, and the non-short-circuit & reads every key in any case.
		// On a first run at least one key is missing, so the else branch fills the tank.
		// LastTimeYear is not among the required keys because its read below supplies the current
		// year when it is absent.
		if(PlayerPrefs.HasKey("petrol")
		   &PlayerPrefs.HasKey("LastTimeDay")
		   &PlayerPrefs.HasKey("LastTimeHours")
		   &PlayerPrefs.HasKey("LastTimeMinutes")){
			
			// Fuel is read back from storage on every pass instead of being kept only in the
			// field. Whatever was saved last, whether a panel purchase or a level start, is
			// therefore the value this pass starts from.
			petrol=PlayerPrefs.GetInt("petrol");
			
			// One fuel unit is earned per elapsed minute. The delta is split into day, hour and
			// minute fields, and each field may come out negative. Example: saved as day 100 at
			// 23:59, read on day 101 at 00:01. That gives days=1, hours=-23, minutes=-58, so
			// 1440-1380-58 = 2 units. A save from an earlier year adds the days between the two
			// years' first of January (a save without its year counts as this year's).
			int days = System.DateTime.Now.DayOfYear - PlayerPrefs.GetInt("LastTimeDay");
			days += (new System.DateTime(System.DateTime.Now.Year,1,1) - new System.DateTime(PlayerPrefs.GetInt("LastTimeYear",System.DateTime.Now.Year),1,1)).Days;
			int hours = System.DateTime.Now.TimeOfDay.Hours -PlayerPrefs.GetInt("LastTimeHours");
			int minutes = System.DateTime.Now.TimeOfDay.Minutes -PlayerPrefs.GetInt("LastTimeMinutes");
			// The timestamp is rewritten on every pass, so passes within the same minute add 0 and
			// the whole refill lands on the first pass after the minute changes. A long absence
			// adds a large amount at once (a full week gives 7*1440 = 10080), and the clamp below
			// cuts that down.
			petrol+=days*24*60+hours*60+minutes;				
			
			// A clock moved backwards can make the elapsed sum negative. Clamping here keeps the
			// stored fuel at 0 or above.
			if(petrol<0){
				petrol=0;
			}
			// This clamp also limits fuel bought on the panel. A purchase that pushes petrol past
			// MAXpetrol is saved as it is, and the next pass reads that value back and cuts it to
			// MAXpetrol. For example, with a cap of 100 and petrol 90, buying stores 165 and the
			// following pass reduces it to 100.
			if(petrol>MAXpetrol){
				petrol=MAXpetrol;
			}
		}
		else{
			// With no saved state the tank starts full. The writes just below then create every
			// key, so the refill branch above runs from the next pass on.
			petrol=MAXpetrol;
		}
		
		/*******Alert*******/
		
		if(PetrolAlert.color.r > 0.2f){
			// The red channel is set to 1 when a level start is refused for lack of fuel. Each
			// pass then lowers it by Time.deltaTime, with green and blue held at 0.2, and stops
			// once it is no longer above 0.2. OnGUI can run several times in one frame with the
			// same deltaTime, so the fade finishes sooner than the 0.8 s of summed deltaTime would
			// suggest.
			PetrolAlert.color=new Color(PetrolAlert.color.r-Time.deltaTime,0.2f,0.2f);
		}

		/*******Set petrol*******/

		PlayerPrefs.SetInt("LastTimeDay",System.DateTime.Now.DayOfYear);
		// These keys, together with the day written just above, are the reference point for the
		// next pass's refill. Storing the year lets that refill add the days between the two
		// years' first of January when a save crosses New Year.
		PlayerPrefs.SetInt("LastTimeYear",System.DateTime.Now.Year);
		PlayerPrefs.SetInt("LastTimeHours",System.DateTime.Now.TimeOfDay.Hours);
		PlayerPrefs.SetInt("LastTimeMinutes",System.DateTime.Now.TimeOfDay.Minutes);
		// Fuel is stored after the clamp, so the saved value is never negative or above the cap at
		// this point. A purchase later in this same pass can still raise it above the cap until
		// the next pass clamps it.
		PlayerPrefs.SetInt("petrol",petrol);

		/*******Buy fuels*******/
		
		if(GUI.Button(new Rect(Screen.width*0f, Screen.height*0.02f,
		                       Screen.width*1f, Screen.height*0.08f),"",Tunbutton) |
		   GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.1f,
		                       Screen.width*0.16f,Screen.height*0.05f),"",Garage)){
			// Either of the two buttons above opens or closes the purchase panel: the full-width
			// top bar or the small Garage-styled one. The single | evaluates both GUI.Button
			// calls, so both are laid out on every pass. While PanelOn is true every screen block
			// further down is skipped, because each of them requires !PanelOn.
			audio.PlayOneShot(klik, sound);
			// openP and closeP are always switched to opposite states on a toggle, so exactly one
			// of them is active afterwards.
			if(PanelOn==true){
				PanelOn=false;
				openP.SetActive(true);
				closeP.SetActive(false);
			}
			else{
				PanelOn=true;
				openP.SetActive(false);
				closeP.SetActive(true);
			}
			// Clearing the shared description text on each toggle removes any purchase, ad or
			// internet message left over from the panel.
			TextOpicanie.GetComponent<Text>().text="";
		}

		// The four panel rows are 0.16 of the screen height tall and start at 0.18, 0.33, 0.48 and
		// 0.63. Each row therefore overlaps the next one by 0.01 of the height.
		if(PanelOn){
			// GUI.Button comes first and the & operators do not short-circuit, so the button is
			// laid out on every pass. The purchase happens only when at least one battery is held
			// and the tank is below MAXpetrol, so a full tank refuses the trade.
			if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.18f,
			                       Screen.width*0.94f, Screen.height*0.16f),"",Tunbutton)
			   &battery>=1&petrol<MAXpetrol){
				// One battery buys 75 fuel. A purchase made at, say, MAXpetrol - 10 ends above the
				// cap until the next pass clamps it.
				audio.PlayOneShot(klik, sound);
				petrol+=75;
				battery-=1;
				// rus selects the language of messages throughout this method: 1 shows the Russian
				// text, and any other value shows the English one.
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="бензин куплен";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="fuel purchased";
				}
				PlayerPrefs.SetInt("petrol",petrol);							//Set petrol
				PlayerPrefs.SetInt("battery",battery);							//Set battery
				// batteryConsumption is a running total of batteries spent. Each spend in this
				// method adds its own amount to it: 1 here, 500 for the car purchase, 30 for a
				// stat reset, and the price of battery-paid bonuses.
				PlayerPrefs.SetInt("batteryConsumption",
				                   PlayerPrefs.GetInt("batteryConsumption")+1);
			}

			// This row starts the rewarded video. It does nothing but show a message when no ad
			// can be shown.
			if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.33f,
			                       Screen.width*0.94f, Screen.height*0.16f),"",Tunbutton)){

				// The video plays only when the placement is ready. Its result is delivered later
				// to HandleShowResult through ShowOptions, so the outcome of watching is handled
				// there and not in this method.
				if(Advertisement.IsReady("mainmenubattery")){

					audio.PlayOneShot(klik, sound);
					
					// ShowOptions carries the callback, and it must be filled in before Show is
					// called so the result can reach HandleShowResult.
					var options = new ShowOptions();
					options.resultCallback = HandleShowResult;
					Advertisement.Show("mainmenubattery",options);
					if(rus==1){
						TextOpicanie.GetComponent<Text>().text="запуск видео...";
					}
					else{
						TextOpicanie.GetComponent<Text>().text="running the video...";
					}
				}
				else if(Application.internetReachability!=NetworkReachability.NotReachable){
					if(rus==1){
						TextOpicanie.GetComponent<Text>().text="[видео еще не загружено]";
					}
					else{
						TextOpicanie.GetComponent<Text>().text="[video is not loaded yet]";
					}
				}
				else{
					if(rus==1){
						TextOpicanie.GetComponent<Text>().text="[требуется интернет]";
					}
					else{
						TextOpicanie.GetComponent<Text>().text="[need internet]";
					}
				}
			}
			
			if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.48f,
			                       Screen.width*0.94f, Screen.height*0.16f),"",Tunbutton)){
				// A store purchase is started only when some network is reachable.
				// Purchaser.Instace.Buy100batteries carries out the purchase and its result, so
				// this code only plays the click or reports the missing connection.
				if(Application.internetReachability!=NetworkReachability.NotReachable){
					Purchaser.Instace.Buy100batteries();
					audio.PlayOneShot(klik, sound);
				}
				else{
					if(rus==1){
						TextOpicanie.GetComponent<Text>().text="[требуется интернет]";
					}
					else{
						TextOpicanie.GetComponent<Text>().text="[need internet]";
					}
				}
			}
			
			if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.63f,
			                       Screen.width*0.94f, Screen.height*0.16f),"",Tunbutton)){
				// This works the same as the row above but calls Buy500batteries.
				if(Application.internetReachability!=NetworkReachability.NotReachable){
					Purchaser.Instace.Buy500batteries();
					audio.PlayOneShot(klik, sound);
				}
				else{
					if(rus==1){
						TextOpicanie.GetComponent<Text>().text="[требуется интернет]";
					}
					else{
						TextOpicanie.GetComponent<Text>().text="[need internet]";
					}
				}
			}
		}
		// tap is true while a touch has begun and not yet ended. With several touches, the last
		// one in index order decides the value. The swipes below require tap, and each accepted
		// swipe clears it, so one touch can trigger at most one swipe.
		for (int z=0; z<Input.touchCount; z++){
			if(Input.GetTouch(z).phase == TouchPhase.Began){
				tap=true;
			}
			if(Input.GetTouch(z).phase == TouchPhase.Ended){
				tap=false;
			}
		}
		// taplock counts down on every pass with no floor, and only its sign matters. Swipes and
		// the car buttons need it at or below 0, and each swipe sets it back to taplocktime.
		taplock-=Time.deltaTime;

		// LockAlert is set to 1 when a locked car blocks leaving the selection screen. Here it
		// decays by Time.deltaTime and is forced to exactly 0 once it is no longer positive, so it
		// never stays below zero.
		if(LockAlert>0){
			LockAlert-=Time.deltaTime;
		}
		else{
			LockAlert=0;
		}

		// The internet, ad and improve indicators are refreshed on every pass, whatever screen is
		// shown and whether the panel is open or not.
		if(Application.internetReachability!=NetworkReachability.NotReachable){
			indicatorInet.SetActive(true);
		}
		else{
			indicatorInet.SetActive(false);
		}

		// IsReady without a placement id checks the default placement, not the "mainmenubattery"
		// placement used by the panel button.
		if(Advertisement.IsReady()){
			indicatorAD.SetActive(true);
		}
		else{
			indicatorAD.SetActive(false);
		}

		// ImproveIndicator is shown while curLvl exceeds curLvlStat by at least one. For example,
		// curLvl 5 with curLvlStat 3 shows it, and 3 with 3 hides it.
		if(curLvl-curLvlStat>=1){
			ImproveIndicator.SetActive(true);
		}
		else{
			ImproveIndicator.SetActive(false);
		}
		/*******garage********/
		
		if(poz==0&lev==0&!PanelOn){

			/*******Buttons lvl*******/
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// This is the garage screen (poz 0, lev 0). The bottom-right button moves to car
				// selection (poz -4) and calls Activ. The car selection block is tested later in
				// this same pass, so its buttons are laid out now as well.
				audio.PlayOneShot(klik, sound);
				poz=-4;
				Activ ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// The bottom-left button opens settings (poz 4), whose block comes directly after
				// this one and so also runs in this pass.
				audio.PlayOneShot(klik, sound);
				poz=4;
			}

			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.1f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// The top-right button sets lev to 8.5 while poz stays 0, which is the about
				// screen.
				audio.PlayOneShot(klik, sound);
				lev=8.5f;
			}

			// While GPgamepad is active, the sign-out and achievements buttons are offered.
			// activeInHierarchy is tested again before the sign-in button below, so after a
			// sign-out here the sign-in button is laid out in the same pass.
			if(GPgamepad.activeInHierarchy){
				if(GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.1f,
				                       Screen.width*0.16f,Screen.height*0.05f),"",Garage)){
					audio.PlayOneShot(klik, sound);
					// Signing out also clears GPSauthenticate and stores 0, so the saved flag
					// follows the sign-out at once.
					GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
					GPSauthenticate=false;
					GPgamepad.SetActive(false);
					PlayerPrefs.SetInt("GPSauthenticate",0);
				}

				if(GUI.Button(new Rect(Screen.width*0.18f,Screen.height*0.1f,
				                       Screen.width*0.16f,Screen.height*0.05f),"",Garage)){
					audio.PlayOneShot(klik, sound);
					// This opens the achievements UI of Unity's active social platform.
					Social.ShowAchievementsUI();
				}
			}
			if(!GPgamepad.activeInHierarchy){
				if(GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.1f,
				                       Screen.width*0.16f,Screen.height*0.05f),"",Garage)){
					audio.PlayOneShot(klik, sound);
					// Authentication is asynchronous. GPgamepad is switched on only when the
					// callback later reports success, and it stays off otherwise.
					Social.localUser.Authenticate((bool success) =>{
						if(success){
							GPgamepad.SetActive(true);
						}
						else{
							GPgamepad.SetActive(false);
						}});
						
						// GPSauthenticate and its stored value are set right after the request is
						// made, before the callback reports anything. They therefore record that a
						// sign-in was requested, whatever its outcome.
						GPSauthenticate=true;
						PlayerPrefs.SetInt("GPSauthenticate",1);
				}
			}

			/*******swipes navigation******/

			for (int i = 0; i < Input.touchCount; ++i){

				// Directions come from the touch's movement since the last frame. A y below -movey
				// (a drag downward) opens lev 8.5, an x below -movex (leftward) goes to car
				// selection, and an x above movex goes to settings. Each accepted swipe clears tap
				// and restarts taplock, so the other tests in this loop and in later blocks fail
				// for the same touch.
				if(Input.GetTouch(i).deltaPosition.y<-movey&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					lev=8.5f;
					tap=false;
					taplock=taplocktime;
				}
				if(Input.GetTouch(i).deltaPosition.x<-movex&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					poz=-4f;
					tap=false;
					taplock=taplocktime;
					// Activ runs here just as it does for the bottom-right button, so both routes
					// into car selection leave the same state.
					Activ ();
				}
				if(Input.GetTouch(i).deltaPosition.x>movex&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					poz=4;
					tap=false;
					taplock=taplocktime;
				}
			}
		}
		
		/*******setsound******/
		
		if(poz==4&lev==0&!PanelOn){
			// This is the settings screen (poz 4). The two slider markers are placed by y = 5.1 -
			// 2.3 × level, so a level of 0 gives 5.1, 0.33 gives about 4.34, 0.66 gives about 3.58
			// and 1 gives 2.8.
			curSound.localPosition=new Vector2(curSound.localPosition.x,5.1f-2.3f*sound);
			curMus.localPosition=new Vector2(curMus.localPosition.x,5.1f-2.3f*mus);

			/*******Buttons*******/
			
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// The bottom-right button returns to the garage. It is the only button on this
				// screen that changes poz.
				audio.PlayOneShot(klik, sound);
				poz=0;
			}
			
			if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.23f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				// The two language buttons store rus as 1 or 0 and set checkRus. The choice is
				// saved immediately, so it survives a restart.
				rus=1;
				checkRus=true;
				PlayerPrefs.SetInt("rus",rus);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.23f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				rus=0;
				checkRus=true;
				PlayerPrefs.SetInt("rus",rus);
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.4f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				// The four music buttons set mus to one of four fixed levels (0, 0.33, 0.66 or 1)
				// and save it. The click still plays at the current sound level.
				mus=0f;
				PlayerPrefs.SetFloat("mus",mus);
			}

			if(GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.4f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				mus=0.33f;
				PlayerPrefs.SetFloat("mus",mus);
			}

			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.4f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				mus=0.66f;
				PlayerPrefs.SetFloat("mus",mus);
			}

			if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.4f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				mus=1f;
				PlayerPrefs.SetFloat("mus",mus);
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.56f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				// Sound is set before the click plays, so the click is heard at the newly chosen
				// level and is silent when 0 is chosen. The other three sound buttons follow the
				// same order.
				sound=0f;
				PlayerPrefs.SetFloat("sound",sound);
				audio.PlayOneShot(klik, sound);
			}
			if(GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.56f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				sound=0.33f;
				PlayerPrefs.SetFloat("sound",sound);
				audio.PlayOneShot(klik, sound);
			}
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.56f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				sound=0.66f;
				PlayerPrefs.SetFloat("sound",sound);
				audio.PlayOneShot(klik, sound);
			}
			if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.56f,
			                       Screen.width*0.2f, Screen.height*0.1f),"",Lite)){
				sound=1f;
				PlayerPrefs.SetFloat("sound",sound);
				audio.PlayOneShot(klik, sound);
			}
			if(GUI.Button(new Rect(Screen.width*0.19f, Screen.height*0.72f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				// This button cycles the control layout 1 → 2 → 3 → 1 and shows only the matching
				// object among buttons1, buttons2 and buttons3. Any stored value other than 1 or 2
				// moves to 1.
				if(buttons==1){
					buttons=2;
					buttons1.SetActive(false);
					buttons2.SetActive(true);
					buttons3.SetActive(false);
				}
				else if(buttons==2){
					buttons=3;
					buttons1.SetActive(false);
					buttons2.SetActive(false);
					buttons3.SetActive(true);
				}
				else{
					buttons=1;
					buttons1.SetActive(true);
					buttons2.SetActive(false);
					buttons3.SetActive(false);
				}
				// The layout is stored after the objects are switched, so the saved value always
				// names the object that is now visible.
				PlayerPrefs.SetInt("buttons",buttons);
				audio.PlayOneShot(klik, sound);
			}
			if(GUI.Button(new Rect(Screen.width*0.51f, Screen.height*0.72f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				// crashscreen toggles between 1 and 0, and any value other than 1 becomes 1. While
				// it is 1, the texture crash is drawn over the whole screen at the end of this
				// method.
				if(crashscreen==1){
					crashscreen=0;
				}
				else{
					crashscreen=1;
				}
				PlayerPrefs.SetInt("crashscreen",crashscreen);
				audio.PlayOneShot(klik, sound);
			}

			/*******swipes navigation******/		
			
			for (int i = 0; i < Input.touchCount; ++i){
				// A leftward swipe returns to the garage (poz 0).
				if(Input.GetTouch(i).deltaPosition.x<-movex&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					poz=0;
					tap=false;
					taplock=taplocktime;
				}
			}
		}
		
		/*******garage********/
		
		if(poz==0&lev==8.5f&!PanelOn){

			/*******Buttons lvl*******/
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.1f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// This is the about screen (poz 0, lev 8.5). The top-right button returns to lev
				// 0.
				audio.PlayOneShot(klik, sound);
				lev=0;
			}

			/*******patchnotes*******/	
			
			if(GUI.Button(new Rect(Screen.width*0f, Screen.height*0.73f,
			                       Screen.width*1f, Screen.height*0.12f),"",Lite)){
				// The wide lower button records about = 1, hides AboutIndicator and opens an
				// external store page through Application.OpenURL.
				audio.PlayOneShot(klik, sound);
				PlayerPrefs.SetInt("about",1);
				AboutIndicator.SetActive(false);
				Application.OpenURL("market://details?id=com.WelveRel.MadRaceShooter");
			}
			
			/*******swipes navigation******/		
			
			for (int i = 0; i < Input.touchCount; ++i){
				
				// An upward swipe, the reverse of the gesture that opened this screen, returns to
				// lev 0.
				if(Input.GetTouch(i).deltaPosition.y>movey&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					lev=0;
					tap=false;
					taplock=taplocktime;
				}
			}
		}
		
		/*********Tun*********/
		
		if(poz==-4&lev==0&!PanelOn){


			/*******swipes*******/		
			
			for (int i = 0; i < Input.touchCount; ++i){
				// This is the car selection screen (poz -4, lev 0). Leaving toward the level map
				// (a left swipe) or the paint screen (a down swipe) is refused while LockedCar is
				// set. In that case only LockAlert is raised, and tap and taplock are left
				// unchanged, so a continuing drag keeps raising it on each pass.
				if(Input.GetTouch(i).deltaPosition.x<-movex&tap&taplock<=0){
					if(LockedCar){
						LockAlert=1;
					}
					else{
						audio.PlayOneShot(klik, sound);
						poz=-8;
						tap=false;
						taplock=taplocktime;
						Tun ();
					}
				}
				
				// Returning to the garage is allowed even while a locked car is selected. Tun runs
				// on this exit as well.
				if(Input.GetTouch(i).deltaPosition.x>movex&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					poz=0;
					tap=false;
					taplock=taplocktime;
					Tun ();
				}
				
				// The down swipe to the paint screen is subject to the same lock as the left
				// swipe.
				if(Input.GetTouch(i).deltaPosition.y<-movey&tap&taplock<=0){
					if(LockedCar){
						LockAlert=1;
					}
					else{
						audio.PlayOneShot(klik, sound);
						lev=8.5f;
						tap=false;
						taplock=taplocktime;
						Tun ();
					}
				}
			}

			/*******Buttons*******/
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// The bottom-right button to the level map obeys the same lock rule as the left
				// swipe. Unlike the swipe, it does not touch tap or taplock.
				if(LockedCar){
					LockAlert=1;
				}
				else{
					audio.PlayOneShot(klik, sound);
					poz=-8;
					Tun ();
				}
			}
			
			// The bottom-left button returns to the garage without any lock check.
			if(GUI.Button(new Rect(Screen.width*0f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				audio.PlayOneShot(klik, sound);
				poz=0;
				Tun ();
			}
			
			// The top-right button to the paint screen is refused for a locked car in the same way
			// as the down swipe.
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.1f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				if(LockedCar){
					LockAlert=1;
				}
				else{
					audio.PlayOneShot(klik, sound);
					lev=8.5f;
					Tun ();
				}
			}
			
			/******Buttons car****/		
			
			if(taplock<=0){
				// The car buttons respond only once taplock has run out, so the touch that swiped
				// into this screen cannot also pick a car. The eight buttons are stacked 0.0857
				// screen height apart, from 0.16 down to 0.76.
				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.16f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					// Car 1 has no unlock condition, so choosing it always clears LockedCar.
					LockedCar=false;
					audio.PlayOneShot(car, sound);
					// Each car button sets CarSelect.carnumber before it calls Activ, Tun and
					// CurrentCarTTH, so they all run with the new choice. The choice is saved even
					// when the car is locked; the lock itself is tracked by LockedCar.
					CarSelect.carnumber=1;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}
				
				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.2457f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					// Car 2 is usable when the field lev5 is 1. Launching level 5 on the map
					// forces car 2 while the stored "lev5" is 0.
					if(lev5!=1){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=2;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}
				
				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.3314f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					// Cars 3, 4 and 5 follow the same rule with lev10, lev15 and lev20, and levels
					// 10, 15 and 20 on the map force them in the same way.
					if (lev10!=1){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=3;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}
				
				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.4171f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					if (lev15!=1){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=4;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}
				
				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.5028f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					if (lev20!=1){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=5;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}

				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.5885f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					// Car 7 is unlocked by experience: ivexp must be at least 20000. For example,
					// 19999 keeps it locked and 20000 frees it.
					if(ivexp<20000){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=7;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}

				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.6742f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					// Car 8 needs hotexp of at least 25000. Note that the experience is read from
					// a field whose name differs from the car being unlocked, as with car 7.
					if(hotexp<25000){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=8;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}

				if(GUI.Button (new Rect(Screen.width*0f, Screen.height*0.76f,
				                        Screen.width*0.5f, Screen.height*0.086f),"",Lite)){
					// Car 13 is unlocked only by purchase, and colbuy records that purchase.
					if(colbuy!=1){
						LockedCar=true;
					}
					else{
						LockedCar=false;
					}
					audio.PlayOneShot(car, sound);
					CarSelect.carnumber=13;
					Activ ();
					Tun ();
					CurrentCarTTH();
					PlayerPrefs.SetInt("car",CarSelect.carnumber);
				}

				// The && makes the buy button exist only while BuyCar is shown. With 500 batteries
				// or more, it sets colbuy, spends 500, clears LockedCar and stores all three
				// values. With fewer batteries nothing changes, but the sound still plays and
				// Activ still runs.
				if(BuyCar.activeInHierarchy&&
				   GUI.Button (new Rect(Screen.width*0.55f, Screen.height*0.716f,
				                        Screen.width*0.4f, Screen.height*0.086f),"",Lite)){
					if(battery>=500){
						colbuy=1;
						battery-=500;
						LockedCar=false;
						PlayerPrefs.SetInt("colbuy",colbuy);
						PlayerPrefs.SetInt("battery",battery);
						PlayerPrefs.SetInt("batteryConsumption",
						                   PlayerPrefs.GetInt("batteryConsumption")+500);
					}
					audio.PlayOneShot(bum, sound);
					Activ ();
				}
				
				// LockedCar is written on every pass while the car buttons are live, so the stored
				// flag matches the most recent choice or purchase.
				if(LockedCar==true){
					PlayerPrefs.SetInt("LockedCar",1);
				}
				else{
					PlayerPrefs.SetInt("LockedCar",0);
				}
			}
		}
		
		/*******Paints*******/
		
		if(poz==-4&lev==8.5f&!PanelOn){
			
			/*******Buttons*******/

			if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.1f,
			                       Screen.width*0.25f, Screen.height*0.1f),"",Garage)){
				// This is the paint and upgrade screen (poz -4, lev 8.5). Both top buttons leave
				// it and clear its selection: BuyPaint and Unavailable are hidden, current becomes
				// -1, and price and exp become 0. The rightmost button returns to car selection.
				audio.PlayOneShot(klik, sound);
				lev=0;
				BuyPaint.SetActive(false);
				current=-1;
				Unavailable.SetActive(false);
				price=0;
				exp=0;
				Activ();
				Tun ();
			}

			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.1f,
			                       Screen.width*0.25f, Screen.height*0.1f),"",Garage)){
				// The next button goes to the stat screen (lev 17). It also calls TTH after Activ
				// and Tun, which is the same order the down swipe uses.
				audio.PlayOneShot(klik, sound);
				lev=17;
				BuyPaint.SetActive(false);
				current=-1;
				Unavailable.SetActive(false);
				price=0;
				exp=0;
				Activ();
				Tun ();
				TTH();
			}

			// Slot 0 needs no purchase. For each listed carnumber it sets that car's paint index
			// in CarSelect to 0 and stores it, and it hides any buy prompt.
			if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.47f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				Unavailable.SetActive(false);
				audio.PlayOneShot(klik, sound);
				BuyPaint.SetActive(false);
				current=0;
				// CarSelect keeps one paint index per car, each stored under its own key. Only the
				// field of the car currently selected changes.
				if(CarSelect.carnumber==1){
					CarSelect.IvPaint = 0;
					PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
				}
				if(CarSelect.carnumber==2){
					CarSelect.HotPaint = 0;
					PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
				}
				if(CarSelect.carnumber==3){
					CarSelect.ArmPaint = 0;
					PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
				}
				if(CarSelect.carnumber==4){
					CarSelect.BugPaint = 0;
					PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
				}
				if(CarSelect.carnumber==5){
					CarSelect.KrazPaint = 0;
					PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
				}
				if(CarSelect.carnumber==6){
					CarSelect.StrmPaint = 0;
					PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
				}
				if(CarSelect.carnumber==7){
					CarSelect.HornPaint = 0;
					PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
				}
				if(CarSelect.carnumber==8){
					CarSelect.RodPaint = 0;
					PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
				}
				if(CarSelect.carnumber==13){
					CarSelect.ColPaint = 0;
					PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
				}
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.47f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				Unavailable.SetActive(false);
				current=1;
				audio.PlayOneShot(klik, sound);
				
				// Slots 1 to 7 use one pattern per car. The flag named after the car and slot
				// holds 1 when the paint is owned, 0 when it can be bought, and -1 when it is
				// unavailable. An owned paint is applied and saved at once, while a buyable one
				// shows BuyPaint so the bottom button can buy it.
				if(CarSelect.carnumber==1){
					if(IvPaint1==1){
						CarSelect.IvPaint = 1;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						BuyPaint.SetActive(false);
					}
					
					// For an owned paint the first if has already hidden BuyPaint, and this else
					// hides it again. Slot 1 has no -1 case, so a flag of -1 here also just hides
					// BuyPaint and shows no Unavailable notice.
					if(IvPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint1==1){
						CarSelect.HotPaint = 1;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint1==1){
						CarSelect.ArmPaint = 1;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint1==1){
						CarSelect.BugPaint = 1;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint1==1){
						CarSelect.KrazPaint = 1;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint1==1){
						CarSelect.StrmPaint = 1;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint1==1){
						CarSelect.HornPaint = 1;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint1==1){
						CarSelect.RodPaint = 1;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint1==1){
						CarSelect.ColPaint = 1;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint1==0 ){
						BuyPaint.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}

				// Activ and Tun refresh the view after every slot press, whichever branch ran and
				// whether or not a paint was applied.
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.47f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				Unavailable.SetActive(false);
				current=2;
				audio.PlayOneShot(klik, sound);

				// From slot 2 on, each car branch has a third outcome. A flag of -1 shows
				// Unavailable instead of the buy prompt.
				if(CarSelect.carnumber==1){
					if(IvPaint2==1){
						CarSelect.IvPaint = 2;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						
						BuyPaint.SetActive(false);
					}
					
					// Unavailable was hidden at the start of this press, so it ends up visible
					// only in the -1 branch and stays hidden for every other state.
					if(IvPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(IvPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint2==1){
						CarSelect.HotPaint = 2;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HotPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint2==1){
						CarSelect.ArmPaint = 2;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ArmPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint2==1){
						CarSelect.BugPaint = 2;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(BugPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint2==1){
						CarSelect.KrazPaint = 2;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(KrazPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint2==1){
						CarSelect.StrmPaint = 2;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(StrmPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint2==1){
						CarSelect.HornPaint = 2;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HornPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint2==1){
						CarSelect.RodPaint = 2;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(RodPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint2==1){
						CarSelect.ColPaint = 2;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint2==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ColPaint2==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.725f, Screen.height*0.47f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				// Slot 3 repeats the slot 2 logic with the flags ending in 3 and writes 3 into the
				// car's paint index when owned.
				Unavailable.SetActive(false);
				current=3;
				audio.PlayOneShot(klik, sound);

				if(CarSelect.carnumber==1){
					if(IvPaint3==1){
						CarSelect.IvPaint = 3;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(IvPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(IvPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint3==1){
						CarSelect.HotPaint = 3;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HotPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint3==1){
						CarSelect.ArmPaint = 3;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ArmPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint3==1){
						CarSelect.BugPaint = 3;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(BugPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint3==1){
						CarSelect.KrazPaint = 3;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(KrazPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint3==1){
						CarSelect.StrmPaint = 3;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(StrmPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint3==1){
						CarSelect.HornPaint = 3;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HornPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint3==1){
						CarSelect.RodPaint = 3;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(RodPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint3==1){
						CarSelect.ColPaint = 3;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint3==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ColPaint3==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.57f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				// Slot 4 starts the second row of paint buttons, at 0.57 screen height. It follows
				// the same owned / buyable / unavailable logic with the flags ending in 4.
				Unavailable.SetActive(false);
				current=4;
				audio.PlayOneShot(klik, sound);

				if(CarSelect.carnumber==1){
					if(IvPaint4==1){
						CarSelect.IvPaint = 4;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(IvPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(IvPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint4==1){
						CarSelect.HotPaint = 4;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HotPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint4==1){
						CarSelect.ArmPaint = 4;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ArmPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint4==1){
						CarSelect.BugPaint = 4;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(BugPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint4==1){
						CarSelect.KrazPaint = 4;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(KrazPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint4==1){
						CarSelect.StrmPaint = 4;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(StrmPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint4==1){
						CarSelect.HornPaint = 4;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HornPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint4==1){
						CarSelect.RodPaint = 4;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(RodPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint4==1){
						CarSelect.ColPaint = 4;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint4==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ColPaint4==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.57f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				// Slot 5 follows the same pattern with the flags ending in 5.
				Unavailable.SetActive(false);
				current=5;
				audio.PlayOneShot(klik, sound);

				if(CarSelect.carnumber==1){
					if(IvPaint5==1){
						CarSelect.IvPaint = 5;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(IvPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(IvPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint5==1){
						CarSelect.HotPaint = 5;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HotPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint5==1){
						CarSelect.ArmPaint = 5;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ArmPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint5==1){
						CarSelect.BugPaint = 5;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(BugPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint5==1){
						CarSelect.KrazPaint = 5;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(KrazPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint5==1){
						CarSelect.StrmPaint = 5;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(StrmPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint5==1){
						CarSelect.HornPaint = 5;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HornPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint5==1){
						CarSelect.RodPaint = 5;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(RodPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint5==1){
						CarSelect.ColPaint = 5;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint5==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ColPaint5==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.57f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				// Slot 6 follows the same pattern with the flags ending in 6.
				Unavailable.SetActive(false);
				current=6;
				audio.PlayOneShot(klik, sound);

				if(CarSelect.carnumber==1){
					if(IvPaint6==1){
						CarSelect.IvPaint = 6;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(IvPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(IvPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint6==1){
						CarSelect.HotPaint = 6;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HotPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint6==1){
						CarSelect.ArmPaint = 6;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ArmPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint6==1){
						CarSelect.BugPaint = 6;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(BugPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint6==1){
						CarSelect.KrazPaint = 6;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(KrazPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint6==1){
						CarSelect.StrmPaint = 6;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(StrmPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint6==1){
						CarSelect.HornPaint = 6;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HornPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint6==1){
						CarSelect.RodPaint = 6;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(RodPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint6==1){
						CarSelect.ColPaint = 6;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint6==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ColPaint6==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.725f, Screen.height*0.57f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				// Slot 7 is the last paint slot and follows the same pattern with the flags ending
				// in 7.
				Unavailable.SetActive(false);
				current=7;
				audio.PlayOneShot(klik, sound);

				if(CarSelect.carnumber==1){
					if(IvPaint7==1){
						CarSelect.IvPaint = 7;
						PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(IvPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(IvPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==2){
					if(HotPaint7==1){
						CarSelect.HotPaint = 7;
						PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HotPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HotPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==3){
					if(ArmPaint7==1){
						CarSelect.ArmPaint = 7;
						PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ArmPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ArmPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==4){
					if(BugPaint7==1){
						CarSelect.BugPaint = 7;
						PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(BugPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(BugPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==5){
					if(KrazPaint7==1){
						CarSelect.KrazPaint = 7;
						PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(KrazPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(KrazPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==6){
					if(StrmPaint7==1){
						CarSelect.StrmPaint = 7;
						PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(StrmPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(StrmPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==7){
					if(HornPaint7==1){
						CarSelect.HornPaint = 7;
						PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(HornPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(HornPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==8){
					if(RodPaint7==1){
						CarSelect.RodPaint = 7;
						PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(RodPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(RodPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				if(CarSelect.carnumber==13){
					if(ColPaint7==1){
						CarSelect.ColPaint = 7;
						PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						
						BuyPaint.SetActive(false);
					}
					
					if(ColPaint7==0 ){
						BuyPaint.SetActive(true);
					}
					else if(ColPaint7==-1 ){
						BuyPaint.SetActive(false);
						Unavailable.SetActive(true);
					}
					else {
						BuyPaint.SetActive(false);
					}
				}
				Activ ();
				Tun ();
			}

			if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.67f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				// Slots 8, 9 and 10 are upgrades rather than paints. They always show BuyPaint,
				// and what the bottom button then does depends on current and on the upgrade's
				// state for the current car.
				audio.PlayOneShot(klik, sound);
				current=8;
				BuyPaint.SetActive(true);
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.67f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				current=9;
				BuyPaint.SetActive(true);
				Activ ();
				Tun ();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.67f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				current=10;
				BuyPaint.SetActive(true);
				Activ ();
				Tun ();
			}
			
			// Slot 11 acts only for carnumbers other than 1, 2, 3, 4, 5 and 13. The & operators
			// evaluate GUI.Button on every pass, so the button is laid out for every car but its
			// body runs only for the others.
			if(CarSelect.carnumber!=13&CarSelect.carnumber!=5&CarSelect.carnumber!=4&
			   CarSelect.carnumber!=3&CarSelect.carnumber!=2&CarSelect.carnumber!=1&
			   GUI.Button(new Rect(Screen.width*0.725f, Screen.height*0.67f,
			                       Screen.width*0.225f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				current=11;
				BuyPaint.SetActive(true);
				Activ ();
				Tun ();
			}

			// While the prompt is shown, BuyActive runs on every pass. For an upgrade slot,
			// RemoveActive then follows when the upgrade's state is 2, or SelectActive when it is
			// 1. An unbought upgrade (-1) and the paint slots get BuyActive alone.
			if(BuyPaint.activeInHierarchy){
				BuyActive();
				if(current==8){	
					// Upgrade state, per car: -1 means not bought, and 2 and 1 are the two states
					// a bought upgrade toggles between. The field checked depends on the car, for
					// example IvBK for car 1 and HotNitro for car 2 in slot 8.
					if(CarSelect.carnumber==1&IvBK==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==1&IvBK==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==2&HotNitro==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==2&HotNitro==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==3&ArmArmor==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==3&ArmArmor==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==4&BugMiniLenta==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==4&BugMiniLenta==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==5&KrazRepair==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==5&KrazRepair==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==7&HornThorns==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==7&HornThorns==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==8&RodDragon==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==8&RodDragon==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==13&ColSafe==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==13&ColSafe==1){
						SelectActive();
					}
				}
				if(current==9){
					
					// Slot 9 checks each car's second upgrade with the same 2 / 1 rule.
					if(CarSelect.carnumber==1&IvKarkas==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==1&IvKarkas==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==2&HotMinigun==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==2&HotMinigun==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==3&ArmTaran==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==3&ArmTaran==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==4&BugMaxLenta==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==4&BugMaxLenta==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==5&KrazEngine==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==5&KrazEngine==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==7&HornNozzle==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==7&HornNozzle==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==8&RodHeatAccumulator==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==8&RodHeatAccumulator==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==13&ColArmor==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==13&ColArmor==1){
						SelectActive();
					}
				}
				if(current==10){
					
					// Slot 10 checks each car's third upgrade with the same rule.
					if(CarSelect.carnumber==1&IvBullets==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==1&IvBullets==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==2&HotSport==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==2&HotSport==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==3&ArmRadar==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==3&ArmRadar==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==4&BugAngle==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==4&BugAngle==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==5&KrazLaser==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==5&KrazLaser==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==7&HornDoorguns==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==7&HornDoorguns==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==8&RodRadiator==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==8&RodRadiator==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==13&ColLoopholes==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==13&ColLoopholes==1){
						SelectActive();
					}
				}
				if(current==11){
					
					// Slot 11 checks HornRegen for car 7 and RodBumper for car 8 with the same
					// rule.
					if(CarSelect.carnumber==7&HornRegen==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==7&HornRegen==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==8&RodBumper==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==8&RodBumper==1){
						SelectActive();
					}
					
					if(CarSelect.carnumber==13&ColTargeting==2){
						RemoveActive();
					}
					
					if(CarSelect.carnumber==13&ColTargeting==1){
						SelectActive();
					}
				}

				/****Buttons paints****/
				if(GUI.Button(new Rect(Screen.width*0f, Screen.height*0.81f,
				                       Screen.width*1f, Screen.height*0.073f),"",Tunbutton)){
					// The wide bottom button acts on the current slot. For a paint, it buys only
					// when money covers that car and slot's price. It then marks the paint as
					// owned, deducts the price, hides the prompt, applies the paint and saves the
					// flag, money and choice. With too little money only the click plays.
					audio.PlayOneShot(klik, sound);
					
					if(current==1){
						// Example: on car 1 with money 1000 and a price of iv1p 400, IvPaint1
						// becomes 1, money becomes 600 and CarSelect.IvPaint becomes 1, and all
						// three are stored.
						if(CarSelect.carnumber==1&money>=iv1p){
							IvPaint1=1;
							money-=iv1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 1;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot1p){
							HotPaint1=1;
							money-=hot1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 1;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm1p){
							ArmPaint1=1;
							money-=arm1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 1;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug1p){
							BugPaint1=1;
							money-=bug1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 1;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz1p){
							KrazPaint1=1;
							money-=kraz1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 1;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm1p){
							StrmPaint1=1;
							money-=strm1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 1;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn1p){
							HornPaint1=1;
							money-=horn1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 1;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod1p){
							RodPaint1=1;
							money-=rod1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 1;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col1p){
							ColPaint1=1;
							money-=col1p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint1",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 1;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
					// Slot 2 purchases use the prices ending in 2p and apply paint index 2. The
					// remaining paint slots follow the same shape with their own price fields.
					if(current==2){
						if(CarSelect.carnumber==1&money>=iv2p){
							IvPaint2=1;
							money-=iv2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 2;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot2p){
							HotPaint2=1;
							money-=hot2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 2;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm2p){
							ArmPaint2=1;
							money-=arm2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 2;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug2p){
							BugPaint2=1;
							money-=bug2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 2;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz2p){
							KrazPaint2=1;
							money-=kraz2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 2;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm2p){
							StrmPaint2=1;
							money-=strm2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 2;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn2p){
							HornPaint2=1;
							money-=horn2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 2;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod2p){
							RodPaint2=1;
							money-=rod2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 2;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col2p){
							ColPaint2=1;
							money-=col2p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint2",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 2;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
					if(current==3){
						if(CarSelect.carnumber==1&money>=iv3p){
							IvPaint3=1;
							money-=iv3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 3;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot3p){
							HotPaint3=1;
							money-=hot3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 3;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm3p){
							ArmPaint3=1;
							money-=arm3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 3;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug3p){
							BugPaint3=1;
							money-=bug3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 3;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz3p){
							KrazPaint3=1;
							money-=kraz3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 3;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm3p){
							StrmPaint3=1;
							money-=strm3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 3;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn3p){
							HornPaint3=1;
							money-=horn3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 3;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod3p){
							RodPaint3=1;
							money-=rod3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 3;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col3p){
							ColPaint3=1;
							money-=col3p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint3",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 3;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
					if(current==4){
						if(CarSelect.carnumber==1&money>=iv4p){
							IvPaint4=1;
							money-=iv4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 4;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot4p){
							HotPaint4=1;
							money-=hot4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 4;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm4p){
							ArmPaint4=1;
							money-=arm4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 4;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug4p){
							BugPaint4=1;
							money-=bug4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 4;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz4p){
							KrazPaint4=1;
							money-=kraz4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 4;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm4p){
							StrmPaint4=1;
							money-=strm4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 4;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn4p){
							HornPaint4=1;
							money-=horn4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 4;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod4p){
							RodPaint4=1;
							money-=rod4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 4;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col4p){
							ColPaint4=1;
							money-=col4p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint4",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 4;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
					if(current==5){
						if(CarSelect.carnumber==1&money>=iv5p){
							IvPaint5=1;
							money-=iv5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 5;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot5p){
							HotPaint5=1;
							money-=hot5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 5;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm5p){
							ArmPaint5=1;
							money-=arm5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 5;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug5p){
							BugPaint5=1;
							money-=bug5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 5;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz5p){
							KrazPaint5=1;
							money-=kraz5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 5;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm5p){
							StrmPaint5=1;
							money-=strm5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 5;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn5p){
							HornPaint5=1;
							money-=horn5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 5;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod5p){
							RodPaint5=1;
							money-=rod5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 5;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col5p){
							ColPaint5=1;
							money-=col5p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint5",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 5;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
					if(current==6){
						if(CarSelect.carnumber==1&money>=iv6p){
							IvPaint6=1;
							money-=iv6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 6;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot6p){
							HotPaint6=1;
							money-=hot6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 6;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm6p){
							ArmPaint6=1;
							money-=arm6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 6;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug6p){
							BugPaint6=1;
							money-=bug6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 6;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz6p){
							KrazPaint6=1;
							money-=kraz6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 6;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm6p){
							StrmPaint6=1;
							money-=strm6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 6;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn6p){
							HornPaint6=1;
							money-=horn6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 6;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod6p){
							RodPaint6=1;
							money-=rod6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 6;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col6p){
							ColPaint6=1;
							money-=col6p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint6",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 6;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
					if(current==7){
						if(CarSelect.carnumber==1&money>=iv7p){
							IvPaint7=1;
							money-=iv7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("IvPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.IvPaint = 7;
							PlayerPrefs.SetInt("IvPaint",CarSelect.IvPaint);
						}
						if(CarSelect.carnumber==2&money>=hot7p){
							HotPaint7=1;
							money-=hot7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HotPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HotPaint = 7;
							PlayerPrefs.SetInt("HotPaint",CarSelect.HotPaint);
						}
						if(CarSelect.carnumber==3&money>=arm7p){
							ArmPaint7=1;
							money-=arm7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ArmPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ArmPaint = 7;
							PlayerPrefs.SetInt("ArmPaint",CarSelect.ArmPaint);
						}
						if(CarSelect.carnumber==4&money>=bug7p){
							BugPaint7=1;
							money-=bug7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("BugPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.BugPaint = 7;
							PlayerPrefs.SetInt("BugPaint",CarSelect.BugPaint);
						}
						if(CarSelect.carnumber==5&money>=kraz7p){
							KrazPaint7=1;
							money-=kraz7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("KrazPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.KrazPaint = 7;
							PlayerPrefs.SetInt("KrazPaint",CarSelect.KrazPaint);
						}
						if(CarSelect.carnumber==6&money>=strm7p){
							StrmPaint7=1;
							money-=strm7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("StrmPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.StrmPaint = 7;
							PlayerPrefs.SetInt("StrmPaint",CarSelect.StrmPaint);
						}
						if(CarSelect.carnumber==7&money>=horn7p){
							HornPaint7=1;
							money-=horn7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("HornPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.HornPaint = 7;
							PlayerPrefs.SetInt("HornPaint",CarSelect.HornPaint);
						}
						if(CarSelect.carnumber==8&money>=rod7p){
							RodPaint7=1;
							money-=rod7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("RodPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.RodPaint = 7;
							PlayerPrefs.SetInt("RodPaint",CarSelect.RodPaint);
						}
						if(CarSelect.carnumber==13&money>=col7p){
							ColPaint7=1;
							money-=col7p;
							BuyPaint.SetActive(false);
							PlayerPrefs.SetInt("ColPaint7",1);
							PlayerPrefs.SetInt("money",money);
							
							CarSelect.ColPaint = 7;
							PlayerPrefs.SetInt("ColPaint",CarSelect.ColPaint);
						}
					}
				
					/****Upgrade 1*****/
					
					if(current==8){
						// An upgrade purchase needs both enough money and enough experience on
						// that car; buying moves the state from -1 to 2 and charges the price. The
						// else-if chain matters: without it, the freshly bought 2 would meet the
						// next test and flip to 1 in the same press. After purchase, presses
						// toggle between 2 and 1 for free.
						if(CarSelect.carnumber==1&IvBK==-1&money>=iv8p&ivexp>=iv8exp){
							IvBK=2;
							money-=iv8p;
							PlayerPrefs.SetInt("IvBK",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==1&IvBK==2){
							IvBK=1;
							PlayerPrefs.SetInt("IvBK",1);
						}
						else if(CarSelect.carnumber==1&IvBK==1){
							IvBK=2;
							PlayerPrefs.SetInt("IvBK",2);
						}
						
						if(CarSelect.carnumber==2&HotNitro==-1&money>=hot8p&hotexp>=hot8exp){
							HotNitro=2;
							money-=hot8p;
							PlayerPrefs.SetInt("HotNitro",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==2&HotNitro==2){
							HotNitro=1;
							PlayerPrefs.SetInt("HotNitro",1);
						}
						else if(CarSelect.carnumber==2&HotNitro==1){
							HotNitro=2;
							PlayerPrefs.SetInt("HotNitro",2);
						}
						
						if(CarSelect.carnumber==3&ArmArmor==-1&money>=arm8p&armexp>=arm8exp){
							ArmArmor=2;
							money-=arm8p;
							PlayerPrefs.SetInt("ArmArmor",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==3&ArmArmor==2){
							ArmArmor=1;
							PlayerPrefs.SetInt("ArmArmor",1);
						}
						else if(CarSelect.carnumber==3&ArmArmor==1){
							ArmArmor=2;
							PlayerPrefs.SetInt("ArmArmor",2);
						}
						
						// The two Bug belt upgrades exclude each other. Setting BugMiniLenta to 2,
						// by purchase or by toggle, turns a BugMaxLenta at 2 down to 1 and stores
						// it. Turning BugMiniLenta off does not change BugMaxLenta.
						if(CarSelect.carnumber==4&BugMiniLenta==-1&money>=bug8p&bugexp>=bug8exp){
							BugMiniLenta=2;
							if(BugMaxLenta==2){
								BugMaxLenta=1;
								PlayerPrefs.SetInt("BugMaxLenta",1);
							}
							money-=bug8p;
							PlayerPrefs.SetInt("BugMiniLenta",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==4&BugMiniLenta==2){
							BugMiniLenta=1;
							PlayerPrefs.SetInt("BugMiniLenta",1);
						}
						else if(CarSelect.carnumber==4&BugMiniLenta==1){
							BugMiniLenta=2;
							if(BugMaxLenta==2){
								BugMaxLenta=1;
								PlayerPrefs.SetInt("BugMaxLenta",1);
							}
							PlayerPrefs.SetInt("BugMiniLenta",2);
						}

						if(CarSelect.carnumber==5&KrazRepair==-1&money>=kraz8p&krazexp>=kraz8exp){
							KrazRepair=2;
							money-=kraz8p;
							PlayerPrefs.SetInt("KrazRepair",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==5&KrazRepair==2){
							KrazRepair=1;
							PlayerPrefs.SetInt("KrazRepair",1);
						}
						else if(CarSelect.carnumber==5&KrazRepair==1){
							KrazRepair=2;
							PlayerPrefs.SetInt("KrazRepair",2);
						}

						if(CarSelect.carnumber==7&HornThorns==-1&money>=horn8p&hornexp>=horn8exp){
							HornThorns=2;
							money-=horn8p;
							PlayerPrefs.SetInt("HornThorns",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==7&HornThorns==2){
							HornThorns=1;
							PlayerPrefs.SetInt("HornThorns",1);
						}
						else if(CarSelect.carnumber==7&HornThorns==1){
							HornThorns=2;
							PlayerPrefs.SetInt("HornThorns",2);
						}
						
						if(CarSelect.carnumber==8&RodDragon==-1&money>=rod8p&rodexp>=rod8exp){
							RodDragon=2;
							money-=rod8p;
							PlayerPrefs.SetInt("RodDragon",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==8&RodDragon==2){
							RodDragon=1;
							PlayerPrefs.SetInt("RodDragon",1);
						}
						else if(CarSelect.carnumber==8&RodDragon==1){
							RodDragon=2;
							PlayerPrefs.SetInt("RodDragon",2);
						}
						
						if(CarSelect.carnumber==13&ColSafe==-1&money>=col8p&colexp>=col8exp){
							ColSafe=2;
							money-=col8p;
							PlayerPrefs.SetInt("ColSafe",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==13&ColSafe==2){
							ColSafe=1;
							PlayerPrefs.SetInt("ColSafe",1);
						}
						else if(CarSelect.carnumber==13&ColSafe==1){
							ColSafe=2;
							PlayerPrefs.SetInt("ColSafe",2);
						}
					}
					
					/****Upgrade 2*****/
					
					if(current==9){						
						// Slot 9 uses the same buy-then-toggle chain for each car's second
						// upgrade, with its own price and experience threshold.
						if(CarSelect.carnumber==1&IvKarkas==-1&money>=iv9p&ivexp>=iv9exp){
							IvKarkas=2;
							money-=iv9p;
							PlayerPrefs.SetInt("IvKarkas",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==1&IvKarkas==2){
							IvKarkas=1;
							PlayerPrefs.SetInt("IvKarkas",1);
						}
						else if(CarSelect.carnumber==1&IvKarkas==1){
							IvKarkas=2;
							PlayerPrefs.SetInt("IvKarkas",2);
						}
						
						if(CarSelect.carnumber==2&HotMinigun==-1&money>=hot9p&hotexp>=hot9exp){
							HotMinigun=2;
							money-=hot9p;
							PlayerPrefs.SetInt("HotMinigun",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==2&HotMinigun==2){
							HotMinigun=1;
							PlayerPrefs.SetInt("HotMinigun",1);
						}
						else if(CarSelect.carnumber==2&HotMinigun==1){
							HotMinigun=2;
							PlayerPrefs.SetInt("HotMinigun",2);
						}
						
						if(CarSelect.carnumber==3&ArmTaran==-1&money>=arm9p&armexp>=arm9exp){
							ArmTaran=2;
							money-=arm9p;
							PlayerPrefs.SetInt("ArmTaran",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==3&ArmTaran==2){
							ArmTaran=1;
							PlayerPrefs.SetInt("ArmTaran",1);
						}
						else if(CarSelect.carnumber==3&ArmTaran==1){
							ArmTaran=2;
							PlayerPrefs.SetInt("ArmTaran",2);
						}

						// This mirrors the slot 8 rule. BugMaxLenta reaching 2 forces BugMiniLenta
						// from 2 to 1, so at most one belt upgrade is at 2.
						if(CarSelect.carnumber==4&BugMaxLenta==-1&money>=bug9p&bugexp>=bug9exp){
							BugMaxLenta=2;
							if(BugMiniLenta==2){
								BugMiniLenta=1;
								PlayerPrefs.SetInt("BugMiniLenta",1);
							}
							money-=bug9p;
							PlayerPrefs.SetInt("BugMaxLenta",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==4&BugMaxLenta==2){
							BugMaxLenta=1;
							PlayerPrefs.SetInt("BugMaxLenta",1);
						}
						else if(CarSelect.carnumber==4&BugMaxLenta==1){
							BugMaxLenta=2;
							if(BugMiniLenta==2){
								BugMiniLenta=1;
								PlayerPrefs.SetInt("BugMiniLenta",1);
							}
							PlayerPrefs.SetInt("BugMaxLenta",2);
						}

						if(CarSelect.carnumber==5&KrazEngine==-1&money>=kraz9p&krazexp>=kraz9exp){
							KrazEngine=2;
							money-=kraz9p;
							PlayerPrefs.SetInt("KrazEngine",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==5&KrazEngine==2){
							KrazEngine=1;
							PlayerPrefs.SetInt("KrazEngine",1);
						}
						else if(CarSelect.carnumber==5&KrazEngine==1){
							KrazEngine=2;
							PlayerPrefs.SetInt("KrazEngine",2);
						}

						if(CarSelect.carnumber==7&HornNozzle==-1&money>=horn9p&hornexp>=horn9exp){
							HornNozzle=2;
							money-=horn9p;
							PlayerPrefs.SetInt("HornNozzle",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==7&HornNozzle==2){
							HornNozzle=1;
							PlayerPrefs.SetInt("HornNozzle",1);
						}
						else if(CarSelect.carnumber==7&HornNozzle==1){
							HornNozzle=2;
							PlayerPrefs.SetInt("HornNozzle",2);
						}
						
						if(CarSelect.carnumber==8&RodHeatAccumulator==-1&money>=rod9p&rodexp>=rod9exp){
							RodHeatAccumulator=2;
							money-=rod9p;
							PlayerPrefs.SetInt("RodHeatAccumulator",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==8&RodHeatAccumulator==2){
							RodHeatAccumulator=1;
							PlayerPrefs.SetInt("RodHeatAccumulator",1);
						}
						else if(CarSelect.carnumber==8&RodHeatAccumulator==1){
							RodHeatAccumulator=2;
							PlayerPrefs.SetInt("RodHeatAccumulator",2);
						}
						
						if(CarSelect.carnumber==13&ColArmor==-1&money>=col9p&colexp>=col9exp){
							ColArmor=2;
							money-=col9p;
							PlayerPrefs.SetInt("ColArmor",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==13&ColArmor==2){
							ColArmor=1;
							PlayerPrefs.SetInt("ColArmor",1);
						}
						else if(CarSelect.carnumber==13&ColArmor==1){
							ColArmor=2;
							PlayerPrefs.SetInt("ColArmor",2);
						}
					}

					/****Upgrade 3*****/
					
					if(current==10){						
						// Slot 10 uses the same chain for each car's third upgrade, with the
						// prices and thresholds ending in 10.
						if(CarSelect.carnumber==1&IvBullets==-1&money>=iv10p&ivexp>=iv10exp){
							IvBullets=2;
							money-=iv10p;
							PlayerPrefs.SetInt("IvBullets",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==1&IvBullets==2){
							IvBullets=1;
							PlayerPrefs.SetInt("IvBullets",1);
						}
						else if(CarSelect.carnumber==1&IvBullets==1){
							IvBullets=2;
							PlayerPrefs.SetInt("IvBullets",2);
						}
						
						if(CarSelect.carnumber==2&HotSport==-1&money>=hot10p&hotexp>=hot10exp){
							HotSport=2;
							money-=hot10p;
							PlayerPrefs.SetInt("HotSport",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==2&HotSport==2){
							HotSport=1;
							PlayerPrefs.SetInt("HotSport",1);
						}
						else if(CarSelect.carnumber==2&HotSport==1){
							HotSport=2;
							PlayerPrefs.SetInt("HotSport",2);
						}
						
						if(CarSelect.carnumber==3&ArmRadar==-1&money>=arm10p&armexp>=arm10exp){
							ArmRadar=2;
							money-=arm10p;
							PlayerPrefs.SetInt("ArmRadar",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==3&ArmRadar==2){
							ArmRadar=1;
							PlayerPrefs.SetInt("ArmRadar",1);
						}
						else if(CarSelect.carnumber==3&ArmRadar==1){
							ArmRadar=2;
							PlayerPrefs.SetInt("ArmRadar",2);
						}

						if(CarSelect.carnumber==4&BugAngle==-1&money>=bug10p&bugexp>=bug10exp){
							BugAngle=2;
							money-=bug10p;
							PlayerPrefs.SetInt("BugAngle",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==4&BugAngle==2){
							BugAngle=1;
							PlayerPrefs.SetInt("BugAngle",1);
						}
						else if(CarSelect.carnumber==4&BugAngle==1){
							BugAngle=2;
							PlayerPrefs.SetInt("BugAngle",2);
						}
						
						if(CarSelect.carnumber==5&KrazLaser==-1&money>=kraz10p&krazexp>=kraz10exp){
							KrazLaser=2;
							money-=kraz10p;
							PlayerPrefs.SetInt("KrazLaser",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==5&KrazLaser==2){
							KrazLaser=1;
							PlayerPrefs.SetInt("KrazLaser",1);
						}
						else if(CarSelect.carnumber==5&KrazLaser==1){
							KrazLaser=2;
							PlayerPrefs.SetInt("KrazLaser",2);
						}
						
						if(CarSelect.carnumber==7&HornDoorguns==-1&money>=horn10p&hornexp>=horn10exp){
							HornDoorguns=2;
							money-=horn10p;
							PlayerPrefs.SetInt("HornDoorguns",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==7&HornDoorguns==2){
							HornDoorguns=1;
							PlayerPrefs.SetInt("HornDoorguns",1);
						}
						else if(CarSelect.carnumber==7&HornDoorguns==1){
							HornDoorguns=2;
							PlayerPrefs.SetInt("HornDoorguns",2);
						}
						
						if(CarSelect.carnumber==8&RodRadiator==-1&money>=rod10p&rodexp>=rod10exp){
							RodRadiator=2;
							money-=rod10p;
							PlayerPrefs.SetInt("RodRadiator",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==8&RodRadiator==2){
							RodRadiator=1;
							PlayerPrefs.SetInt("RodRadiator",1);
						}
						else if(CarSelect.carnumber==8&RodRadiator==1){
							RodRadiator=2;
							PlayerPrefs.SetInt("RodRadiator",2);
						}
						
						if(CarSelect.carnumber==13&ColLoopholes==-1&money>=col10p&colexp>=col10exp){
							ColLoopholes=2;
							money-=col10p;
							PlayerPrefs.SetInt("ColLoopholes",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==13&ColLoopholes==2){
							ColLoopholes=1;
							PlayerPrefs.SetInt("ColLoopholes",1);
						}
						else if(CarSelect.carnumber==13&ColLoopholes==1){
							ColLoopholes=2;
							PlayerPrefs.SetInt("ColLoopholes",2);
						}
					}
					
					/****Upgrade 4*****/
					
					if(current==11){						
						if(CarSelect.carnumber==5&KrazBlade==-1&money>=kraz11p&krazexp>=kraz11exp){
							KrazBlade=2;
							money-=kraz11p;
							PlayerPrefs.SetInt("KrazBlade",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==5&KrazBlade==2){
							KrazBlade=1;
							PlayerPrefs.SetInt("KrazBlade",1);
						}
						else if(CarSelect.carnumber==5&KrazBlade==1){
							KrazBlade=2;
							PlayerPrefs.SetInt("KrazBlade",2);
						}

						// HornRegen for car 7 and RodBumper for car 8 use the same buy-then-toggle
						// chain with the thresholds ending in 11.
						if(CarSelect.carnumber==7&HornRegen==-1&money>=horn11p&hornexp>=horn11exp){
							HornRegen=2;
							money-=horn11p;
							PlayerPrefs.SetInt("HornRegen",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==7&HornRegen==2){
							HornRegen=1;
							PlayerPrefs.SetInt("HornRegen",1);
						}
						else if(CarSelect.carnumber==7&HornRegen==1){
							HornRegen=2;
							PlayerPrefs.SetInt("HornRegen",2);
						}
						
						if(CarSelect.carnumber==8&RodBumper==-1&money>=rod11p&rodexp>=rod11exp){
							RodBumper=2;
							money-=rod11p;
							PlayerPrefs.SetInt("RodBumper",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==8&RodBumper==2){
							RodBumper=1;
							PlayerPrefs.SetInt("RodBumper",1);
						}
						else if(CarSelect.carnumber==8&RodBumper==1){
							RodBumper=2;
							PlayerPrefs.SetInt("RodBumper",2);
						}
						
						if(CarSelect.carnumber==13&ColTargeting==-1&money>=col11p&colexp>=col11exp){
							ColTargeting=2;
							money-=col11p;
							PlayerPrefs.SetInt("ColTargeting",2);
							PlayerPrefs.SetInt("money",money);
						}
						else if(CarSelect.carnumber==13&ColTargeting==2){
							ColTargeting=1;
							PlayerPrefs.SetInt("ColTargeting",1);
						}
						else if(CarSelect.carnumber==13&ColTargeting==1){
							ColTargeting=2;
							PlayerPrefs.SetInt("ColTargeting",2);
						}
					}

					// Activ and Tun run after every press of the bottom button, whether or not
					// anything was bought or toggled.
					Activ ();
					Tun ();
				}
			}
			
			for (int i = 0; i < Input.touchCount; ++i){
				// Swiping up returns to car selection. It clears the selection just like the
				// top-right button and resets tap and taplock.
				if(Input.GetTouch(i).deltaPosition.y>movey&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					lev=0;
					tap=false;
					taplock=taplocktime;
					BuyPaint.SetActive(false);
					current=-1;
					Unavailable.SetActive(false);
					Tun ();
					price=0;
					exp=0;
					Activ();
				}
				
				// Swiping down goes to the stat screen with the same clean-up, followed by TTH.
				if(Input.GetTouch(i).deltaPosition.y<-movey&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					lev=17f;
					tap=false;
					taplock=taplocktime;
					BuyPaint.SetActive(false);
					current=-1;
					Unavailable.SetActive(false);
					price=0;
					exp=0;
					Activ();
					Tun ();
					TTH();
				}
			}
		}
		
		/*******Upgrades*******/
		
		if(poz==-4&lev==17&!PanelOn){

			/*******Buttons*******/
			
			if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.1f,
			                       Screen.width*0.25f, Screen.height*0.1f),"",Garage)){
				// This is the stat screen (poz -4, lev 17). The top-right button returns to the
				// paint screen, hides Improve and sets current to -1.
				audio.PlayOneShot(klik, sound);
				lev=8.5f;
				Improve.SetActive(false);
				current=-1;
				Activ();
				Tun ();
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.24f,
			                       Screen.width*0.8f, Screen.height*0.06f),"",Lite)){
				// The five rows choose stat 1 to 5. Each sets current before calling TTH, so TTH
				// runs with the new choice.
				current=1;
				TTH();
				audio.PlayOneShot(klik, sound);
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.30f,
			                       Screen.width*0.8f, Screen.height*0.06f),"",Lite)){
				current=2;
				TTH();
				audio.PlayOneShot(klik, sound);
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.36f,
			                       Screen.width*0.8f, Screen.height*0.06f),"",Lite)){
				current=3;
				TTH();
				audio.PlayOneShot(klik, sound);
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.42f,
			                       Screen.width*0.8f, Screen.height*0.06f),"",Lite)){
				current=4;
				TTH();
				audio.PlayOneShot(klik, sound);
			}

			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.48f,
			                       Screen.width*0.8f, Screen.height*0.06f),"",Lite)){
				current=5;
				TTH();
				audio.PlayOneShot(klik, sound);
			}

			if(GUI.Button(new Rect(Screen.width*0.06f, Screen.height*0.65f,
				                       Screen.width*0.27f, Screen.height*0.06f),"",Lite)){
				// The smaller lower-left button chooses current 0, which no stat branch below
				// handles.
				current=0;
				TTH();
				audio.PlayOneShot(klik, sound);
			}

			// The && makes the bottom button exist only while Improve is shown. It adds one point
			// to the chosen stat of the current car. With current 0 or -1 no branch matches, and
			// only the sound, TTH and SaveTTH run.
			if(Improve.activeInHierarchy&&
			   GUI.Button(new Rect(Screen.width*0f, Screen.height*0.81f,
			                       Screen.width*1f, Screen.height*0.073f),"",Tunbutton)){
				if(current==1){
					// Stat fields follow a car prefix and a stat number, from ivStat1 to colStat5.
					// Carnumber 6 has its own set as well.
					if(CarSelect.carnumber==1){
						ivStat1+=1;
					}
					if(CarSelect.carnumber==2){
						hotStat1+=1;
					}
					if(CarSelect.carnumber==3){
						armStat1+=1;
					}
					if(CarSelect.carnumber==4){
						bugStat1+=1;
					}
					if(CarSelect.carnumber==5){
						krazStat1+=1;
					}
					if(CarSelect.carnumber==6){
						strmStat1+=1;
					}
					if(CarSelect.carnumber==7){
						hornStat1+=1;
					}
					if(CarSelect.carnumber==8){
						rodStat1+=1;
					}
					if(CarSelect.carnumber==13){
						colStat1+=1;
					}
				}
				if(current==2){
					if(CarSelect.carnumber==1){
						ivStat2+=1;
					}
					if(CarSelect.carnumber==2){
						hotStat2+=1;
					}
					if(CarSelect.carnumber==3){
						armStat2+=1;
					}
					if(CarSelect.carnumber==4){
						bugStat2+=1;
					}
					if(CarSelect.carnumber==5){
						krazStat2+=1;
					}
					if(CarSelect.carnumber==6){
						strmStat2+=1;
					}
					if(CarSelect.carnumber==7){
						hornStat2+=1;
					}
					if(CarSelect.carnumber==8){
						rodStat2+=1;
					}
					if(CarSelect.carnumber==13){
						colStat2+=1;
					}
				}
				if(current==3){
					if(CarSelect.carnumber==1){
						ivStat3+=1;
					}
					if(CarSelect.carnumber==2){
						hotStat3+=1;
					}
					if(CarSelect.carnumber==3){
						armStat3+=1;
					}
					if(CarSelect.carnumber==4){
						bugStat3+=1;
					}
					if(CarSelect.carnumber==5){
						krazStat3+=1;
					}
					if(CarSelect.carnumber==6){
						strmStat3+=1;
					}
					if(CarSelect.carnumber==7){
						hornStat3+=1;
					}
					if(CarSelect.carnumber==8){
						rodStat3+=1;
					}
					if(CarSelect.carnumber==13){
						colStat3+=1;
					}
				}
				if(current==4){
					if(CarSelect.carnumber==1){
						ivStat4+=1;
					}
					if(CarSelect.carnumber==2){
						hotStat4+=1;
					}
					if(CarSelect.carnumber==3){
						armStat4+=1;
					}
					if(CarSelect.carnumber==4){
						bugStat4+=1;
					}
					if(CarSelect.carnumber==5){
						krazStat4+=1;
					}
					if(CarSelect.carnumber==6){
						strmStat4+=1;
					}
					if(CarSelect.carnumber==7){
						hornStat4+=1;
					}
					if(CarSelect.carnumber==8){
						rodStat4+=1;
					}
					if(CarSelect.carnumber==13){
						colStat4+=1;
					}
				}
				if(current==5){
					if(CarSelect.carnumber==1){
						ivStat5+=1;
					}
					if(CarSelect.carnumber==2){
						hotStat5+=1;
					}
					if(CarSelect.carnumber==3){
						armStat5+=1;
					}
					if(CarSelect.carnumber==4){
						bugStat5+=1;
					}
					if(CarSelect.carnumber==5){
						krazStat5+=1;
					}
					if(CarSelect.carnumber==6){
						strmStat5+=1;
					}
					if(CarSelect.carnumber==7){
						hornStat5+=1;
					}
					if(CarSelect.carnumber==8){
						rodStat5+=1;
					}
					if(CarSelect.carnumber==13){
						colStat5+=1;
					}
				}
				// TTH runs before SaveTTH, after the point has been added.
				audio.PlayOneShot(bum, sound);
				TTH();
				SaveTTH ();
			}
			
			// Reset shares the same rect and is gated in the same way, by the Reset object being
			// active. It zeroes all five stats of the current car.
			if(Reset.activeInHierarchy&&
			   GUI.Button(new Rect(Screen.width*0f, Screen.height*0.81f,
			                       Screen.width*1f, Screen.height*0.073f),"",Tunbutton)){				
				if(CarSelect.carnumber==1){
					ivStat1=0;
					ivStat2=0;
					ivStat3=0;
					ivStat4=0;
					ivStat5=0;
				}
				if(CarSelect.carnumber==2){
					hotStat1=0;
					hotStat2=0;
					hotStat3=0;
					hotStat4=0;
					hotStat5=0;
				}
				if(CarSelect.carnumber==3){
					armStat1=0;
					armStat2=0;
					armStat3=0;
					armStat4=0;
					armStat5=0;
				}
				if(CarSelect.carnumber==4){
					bugStat1=0;
					bugStat2=0;
					bugStat3=0;
					bugStat4=0;
					bugStat5=0;
				}
				if(CarSelect.carnumber==5){
					krazStat1=0;
					krazStat2=0;
					krazStat3=0;
					krazStat4=0;
					krazStat5=0;
				}
				if(CarSelect.carnumber==6){
					strmStat1=0;
					strmStat2=0;
					strmStat3=0;
					strmStat4=0;
					strmStat5=0;
				}
				if(CarSelect.carnumber==7){
					hornStat1=0;
					hornStat2=0;
					hornStat3=0;
					hornStat4=0;
					hornStat5=0;
				}
				if(CarSelect.carnumber==8){
					rodStat1=0;
					rodStat2=0;
					rodStat3=0;
					rodStat4=0;
					rodStat5=0;
				}
				if(CarSelect.carnumber==13){
					colStat1=0;
					colStat2=0;
					colStat3=0;
					colStat4=0;
					colStat5=0;
				}
				// A reset costs 30 batteries. The new total is stored, and the cost is added to
				// batteryConsumption.
				battery-=30;
				PlayerPrefs.SetInt("battery",battery);
				PlayerPrefs.SetInt("batteryConsumption",
				                   PlayerPrefs.GetInt("batteryConsumption")+30);
				audio.PlayOneShot(klik, sound);
				TTH();
				SaveTTH ();
			}
			
			for (int i = 0; i < Input.touchCount; ++i){
				// Swiping up returns to the paint screen with the same clean-up as the top-right
				// button.
				if(Input.GetTouch(i).deltaPosition.y>movey&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					lev=8.5f;
					Improve.SetActive(false);
					current=-1;
					Activ();
					Tun ();
					tap=false;
					taplock=taplocktime;
				}
			}
		}
		
		/******help screen******/
		
		if(poz==-8&lev==0&helpscreen){			
		}
		
		/*******Level map*******/
		
		if(poz==-8&lev==0&!helpscreen&!PanelOn){

			/*******Buttons*******/
			
			if(GUI.Button(new Rect(Screen.width*0f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// This is the level map (poz -8, lev 0, with helpscreen off). The bottom-left
				// button returns to car selection.
				audio.PlayOneShot(klik, sound);
				poz=-4;
				Activ ();
			}

			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.1f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// The top-right button opens the bonus shop (lev 8.5) and clears the shared name
				// and description texts.
				audio.PlayOneShot(klik, sound);
				lev=8.5f;
				TextOpicanie.GetComponent<Text>().text="";
				TextName.GetComponent<Text>().text="";
			}

			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.9f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				// Starting a run costs curPetrol fuel. The reduced amount is saved before the
				// scene load is requested, so it persists into the next scene.
				if(petrol>=curPetrol){
					audio.PlayOneShot(klik, sound);
					// Both loading objects, one per language, are switched on together.
					Loading.SetActive(true);
					Loadingrus.SetActive(true);
					petrol-=curPetrol;
					PlayerPrefs.SetInt("petrol",petrol);
					// Levels 1 to 20 load the scene whose build index equals level.
					if(level==1){
						Application.LoadLevel(1);
					}
					if(level==2){
						Application.LoadLevel(2);
					}
					if(level==3){
						Application.LoadLevel(3);
					}
					if(level==4){
						Application.LoadLevel(4);
					}
					if(level==5){
						// Levels 5, 10, 15 and 20 force cars 2, 3, 4 and 5 while the stored
						// "lev5", "lev10", "lev15" or "lev20" is 0. These keys are named like the
						// fields that unlock those cars. The previous car is kept in
						// CarSelect.carlast and saved as "last" before "car" is overwritten.
						if(PlayerPrefs.GetInt("lev5")==0){
							CarSelect.carlast = CarSelect.carnumber;
							PlayerPrefs.SetInt("last", CarSelect.carlast);
							PlayerPrefs.SetInt("car", 2);
							CarSelect.carnumber=2;
						}
						
						Application.LoadLevel(5);
					}
					if(level==6){
						Application.LoadLevel(6);
					}
					if(level==7){
						Application.LoadLevel(7);
					}
					if(level==8){
						Application.LoadLevel(8);
					}
					if(level==9){
						Application.LoadLevel(9);
					}
					if(level==10){
						if(PlayerPrefs.GetInt("lev10")==0){
							CarSelect.carlast = CarSelect.carnumber;
							PlayerPrefs.SetInt("last", CarSelect.carlast);
							PlayerPrefs.SetInt("car", 3);
							CarSelect.carnumber=3;
						}

						Application.LoadLevel(10);
					}
					if(level==11){
						Application.LoadLevel(11);
					}
					if(level==12){
						Application.LoadLevel(12);
					}
					if(level==13){
						Application.LoadLevel(13);
					}
					if(level==14){
						Application.LoadLevel(14);
					}
					if(level==15){
						if(PlayerPrefs.GetInt("lev15")==0){
							CarSelect.carlast = CarSelect.carnumber;
							PlayerPrefs.SetInt("last", CarSelect.carlast);
							PlayerPrefs.SetInt("car", 4);
							CarSelect.carnumber=4;
						}

						Application.LoadLevel(15);
					}
					if(level==16){
						Application.LoadLevel(16);
					}
					if(level==17){
						Application.LoadLevel(17);
					}
					if(level==18){
						Application.LoadLevel(18);
					}
					if(level==19){
						Application.LoadLevel(19);
					}
					if(level==20){
						if(PlayerPrefs.GetInt("lev20")==0){
							CarSelect.carlast = CarSelect.carnumber;
							PlayerPrefs.SetInt("last", CarSelect.carlast);
							PlayerPrefs.SetInt("car", 5);
							CarSelect.carnumber=5;
						}
						
						Application.LoadLevel(20);
					}
					if(level==0){
						// Level 0 picks one of four scenes by name. Random.Range with int bounds
						// excludes the upper bound, so lngLvl is 1 to 4 with equal chance.
						int lngLvl=UnityEngine.Random.Range(1,5);
						if(lngLvl==1){
							Application.LoadLevel("Level");							
						}
						if(lngLvl==2){
							Application.LoadLevel("Level desert");
						}
						if(lngLvl==3){
							Application.LoadLevel("Level winter");
						}
						if(lngLvl==4){
							Application.LoadLevel("Level junk yard");
						}
					}
				}
				else{
					// With too little fuel the alert turns full red and then fades through the
					// step near the top of this method. No fuel is taken.
					PetrolAlert.color=new Color(1,0.2f,0.2f);
				}
			}
			// The level buttons form a grid of five columns, each 0.2 of the screen wide, and four
			// rows from 0.2 to 0.5 of the height. Level n sits in column (n-1) mod 5 and row (n-1)
			// div 5, so level 7 is at x 0.2, y 0.3. The & evaluates GUI.Button on every pass, so a
			// level that is not yet unlocked still has its button laid out, but it acts only once
			// levelunlock reaches that number.
			if(levelunlock>=1&GUI.Button(new Rect(Screen.width*0f, Screen.height*0.2f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=1;
				// levselect runs after level is set, so it sees the new choice.
				levselect ();
			}
			
			if(levelunlock>=2&GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.2f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=2;
				levselect ();
			}
			
			if(levelunlock>=3&GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.2f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=3;
				levselect ();
			}
			
			if(levelunlock>=4&GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.2f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=4;
				levselect ();
			}
			
			if(levelunlock>=5&GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.2f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=5;
				levselect ();
			}
			
			if(levelunlock>=6&GUI.Button(new Rect(Screen.width*0f, Screen.height*0.3f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=6;
				levselect ();
			}
			
			if(levelunlock>=7&GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.3f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=7;
				levselect ();
			}
			
			if(levelunlock>=8&GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.3f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=8;
				levselect ();
			}
			
			if(levelunlock>=9&GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.3f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=9;
				levselect ();
			}
			
			if(levelunlock>=10&GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.3f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=10;
				levselect ();
			}
			
			if(levelunlock>=11&GUI.Button(new Rect(Screen.width*0f, Screen.height*0.4f,
			                                       Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=11;
				levselect ();
			}
			
			if(levelunlock>=12&GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.4f,
			                                       Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=12;
				levselect ();
			}
			
			if(levelunlock>=13&GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.4f,
			                                       Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=13;
				levselect ();
			}
			
			if(levelunlock>=14&GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.4f,
			                                       Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=14;
				levselect ();
			}
			
			if(levelunlock>=15&GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.4f,
			                                       Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=15;
				levselect ();
			}
			
			if(levelunlock>=16&GUI.Button(new Rect(Screen.width*0f, Screen.height*0.5f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=16;
				levselect ();
			}
			
			if(levelunlock>=17&GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.5f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=17;
				levselect ();
			}
			
			if(levelunlock>=18&GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.5f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=18;
				levselect ();
			}
			
			if(levelunlock>=19&GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.5f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=19;
				levselect ();
			}
			
			if(levelunlock>=20&GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.5f,
			                                      Screen.width*0.2f, Screen.height*0.1f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=20;
				levselect ();
			}
			
			// The wide lower button picks level 0, the random scene, and needs no unlock.
			if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.7f,
			                       Screen.width*0.8f, Screen.height*0.12f),"",Tunbutton)){
				audio.PlayOneShot(klik, sound);
				level=0;
				levselect ();
			}
			
			for (int i = 0; i < Input.touchCount; ++i){
				// Swiping right returns to car selection.
				if(Input.GetTouch(i).deltaPosition.x>movex&tap&taplock<=0){
					tap=false;
					taplock=taplocktime;
					audio.PlayOneShot(klik, sound);
					poz=-4;
					Activ ();
				}
				
				// Swiping down opens the bonus shop and clears the same texts as the top-right
				// button.
				if(Input.GetTouch(i).deltaPosition.y<-movey&tap&taplock<=0){
					audio.PlayOneShot(klik, sound);
					lev=8.5f;
					tap=false;
					taplock=taplocktime;
					TextOpicanie.GetComponent<Text>().text="";
					TextName.GetComponent<Text>().text="";
				}
				
				// A left swipe starts the run exactly as the bottom-right button does. This copy
				// of the launch sequence has to be kept in step with that one.
				if(Input.GetTouch(i).deltaPosition.x<-movex&tap&taplock<=0){
					if(petrol>=curPetrol){
						tap=false;
						taplock=taplocktime;
						audio.PlayOneShot(klik, sound);
						Loading.SetActive(true);
						Loadingrus.SetActive(true);
						petrol-=curPetrol;
						PlayerPrefs.SetInt("petrol",petrol);
						if(level==1){
							Application.LoadLevel(1);
						}
						if(level==2){
							Application.LoadLevel(2);
						}
						if(level==3){
							Application.LoadLevel(3);
						}
						if(level==4){
							Application.LoadLevel(4);
						}
						if(level==5){
							if(PlayerPrefs.GetInt("lev5")==0){
								CarSelect.carlast = CarSelect.carnumber;
								PlayerPrefs.SetInt("last", CarSelect.carlast);
								PlayerPrefs.SetInt("car", 2);
								CarSelect.carnumber=2;
							}
							
							Application.LoadLevel(5);
						}
						if(level==6){
							Application.LoadLevel(6);
						}
						if(level==7){
							Application.LoadLevel(7);
						}
						if(level==8){
							Application.LoadLevel(8);
						}
						if(level==9){
							Application.LoadLevel(9);
						}
						if(level==10){
							if(PlayerPrefs.GetInt("lev10")==0){
								CarSelect.carlast = CarSelect.carnumber;
								PlayerPrefs.SetInt("last", CarSelect.carlast);
								PlayerPrefs.SetInt("car", 3);
								CarSelect.carnumber=3;
							}
							
							Application.LoadLevel(10);
						}
						if(level==11){
							Application.LoadLevel(11);
						}
						if(level==12){
							Application.LoadLevel(12);
						}
						if(level==13){
							Application.LoadLevel(13);
						}
						if(level==14){
							Application.LoadLevel(14);
						}
						if(level==15){
							if(PlayerPrefs.GetInt("lev15")==0){
								CarSelect.carlast = CarSelect.carnumber;
								PlayerPrefs.SetInt("last", CarSelect.carlast);
								PlayerPrefs.SetInt("car", 4);
								CarSelect.carnumber=4;
							}
							
							Application.LoadLevel(15);
						}
						if(level==16){
							Application.LoadLevel(16);
						}
						if(level==17){
							Application.LoadLevel(17);
						}
						if(level==18){
							Application.LoadLevel(18);
						}
						if(level==19){
							Application.LoadLevel(19);
						}
						if(level==20){
							if(PlayerPrefs.GetInt("lev20")==0){
								CarSelect.carlast = CarSelect.carnumber;
								PlayerPrefs.SetInt("last", CarSelect.carlast);
								PlayerPrefs.SetInt("car", 5);
								CarSelect.carnumber=5;
							}
							
							Application.LoadLevel(20);
						}
						if(level==0){
							int lngLvl=UnityEngine.Random.Range(1,5);
							if(lngLvl==1){
								Application.LoadLevel("Level");							
							}
							if(lngLvl==2){
								Application.LoadLevel("Level desert");
							}
							if(lngLvl==3){
								Application.LoadLevel("Level winter");
							}
							if(lngLvl==4){
								Application.LoadLevel("Level junk yard");
							}
						}
					}
					else{
						// As with the button, too little fuel only triggers the red alert.
						PetrolAlert.color=new Color(1,0.2f,0.2f);
					}
				}
			}
		}

		/*********bonus*********/
		
		if(poz==-8&lev==8.5f&!PanelOn){
			for (int i = 0; i < Input.touchCount; ++i){
				// This is the bonus shop (poz -8, lev 8.5). Swiping up, or the top-right button,
				// returns to the map and resets the shop: curbonus becomes 0, both buy prompts are
				// hidden, BonusModeText runs again, the texts are cleared and TextName is set back
				// to black.
				if(Input.GetTouch(i).deltaPosition.y>movey&tap&taplock<=0){
					tap=false;
					taplock=taplocktime;
					audio.PlayOneShot(klik, sound);
					lev=0;
					curbonus=0;
					buyBonusM.SetActive(false);
					buyBonusC.SetActive(false);
					BonusModeText();
					TextOpicanie.GetComponent<Text>().text="";
					TextName.GetComponent<Text>().text="";
					TextBonus.GetComponent<Text>().text="";
					TextName.GetComponent<Text>().color=new Color(0,0,0);
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.1f,
			                       Screen.width*0.5f, Screen.height*0.1f),"",Garage)){
				audio.PlayOneShot(klik, sound);
				lev=0;
				curbonus=0;
				buyBonusM.SetActive(false);
				buyBonusC.SetActive(false);
				BonusModeText();
				TextOpicanie.GetComponent<Text>().text="";
				TextName.GetComponent<Text>().text="";
				TextBonus.GetComponent<Text>().text="";
				TextName.GetComponent<Text>().color=new Color(0,0,0);
			}
			if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.315f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				// Bonuses 1 to 3 are paid in batteries and show buyBonusC, while 4 to 6 are paid
				// in money and show buyBonusM. BonusModeText runs right after curbonus is set.
				curbonus=1;
				BonusModeText();
				buyBonusM.SetActive(false);
				buyBonusC.SetActive(true);
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="вдвое больше денег";
					TextName.GetComponent<Text>().text="+3 расходника";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="twice as much money";
					TextName.GetComponent<Text>().text="+3 consumables";
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.35f, Screen.height*0.315f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				curbonus=2;
				BonusModeText();
				buyBonusM.SetActive(false);
				buyBonusC.SetActive(true);
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="вдвое больше опыта";
					TextName.GetComponent<Text>().text="+3 расходника";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="twice as much experience";
					TextName.GetComponent<Text>().text="+3 consumables";
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.65f, Screen.height*0.315f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				curbonus=3;
				BonusModeText();
				buyBonusM.SetActive(false);
				buyBonusC.SetActive(true);
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="вдвое больше покрасок и других призов";
					TextName.GetComponent<Text>().text="+3 расходника";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="twice as much paints and other prizes";
					TextName.GetComponent<Text>().text="+3 consumables";
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.48f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				// From here on the amounts named in the text (500, 50 and 10) are the amounts
				// granted by the buy button below.
				curbonus=4;
				BonusModeText();
				buyBonusM.SetActive(true);
				buyBonusC.SetActive(false);
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="мощные боеприпасы";
					TextName.GetComponent<Text>().text="+500 боеприпасов";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="powerful ammunition";
					TextName.GetComponent<Text>().text="+500 bullets";
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.35f, Screen.height*0.48f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				curbonus=5;
				BonusModeText();
				buyBonusM.SetActive(true);
				buyBonusC.SetActive(false);
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="восстанавливает 1 хп каждые 3 сек";
					TextName.GetComponent<Text>().text="+50 ед ремонта";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="restores 1 hp every 3 sec";
					TextName.GetComponent<Text>().text="+50 repair points";
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.65f, Screen.height*0.48f,
			                       Screen.width*0.3f, Screen.height*0.1f),"",Lite)){
				audio.PlayOneShot(klik, sound);
				curbonus=6;
				BonusModeText();
				buyBonusM.SetActive(true);
				buyBonusC.SetActive(false);
				if(rus==1){
					TextOpicanie.GetComponent<Text>().text="улучшенное топливо для тяжелых машин (Armer, Kraz, Collector)";
					TextName.GetComponent<Text>().text="+10 канистр дизеля";
				}
				else{
					TextOpicanie.GetComponent<Text>().text="improved fuel for heavy vehicles (Armer, Kraz, Collector)";
					TextName.GetComponent<Text>().text="+10 diesel cans";
				}
			}
			if(GUI.Button(new Rect(Screen.width*0.0f, Screen.height*0.65f,
			                       Screen.width*0.15f, Screen.height*0.08f),"",Tunbutton)){
				// The arrow buttons call BonusMode with -1 or +1.
				BonusMode(-1);
				audio.PlayOneShot(klik, sound);
			}
			if(GUI.Button(new Rect(Screen.width*0.85f, Screen.height*0.65f,
			                       Screen.width*0.15f, Screen.height*0.08f),"",Tunbutton)){
				BonusMode(1);
				audio.PlayOneShot(klik, sound);
			}
			
			// The buy button exists only while a bonus is chosen. Each bonus checks its own price
			// against batteries (1 to 3) or money (4 to 6). With too little, nothing changes and
			// no sound plays.
			if(curbonus!=0&&GUI.Button(new Rect(Screen.width*0f, Screen.height*0.81f,
			                                   Screen.width*1f, Screen.height*0.073f),"",Tunbutton)){
				// Example: with battery 20 and bon1p 15, bonus1 grows by 3, battery drops to 5 and
				// batteryConsumption grows by 15.
				if(curbonus==1&&battery>=bon1p){
					audio.PlayOneShot(klik, sound);
					bonus1+=3;
					battery-=bon1p;
					PlayerPrefs.SetInt("bonus1",bonus1);
					PlayerPrefs.SetInt("battery",battery);
					PlayerPrefs.SetInt("batteryConsumption",
					                   PlayerPrefs.GetInt("batteryConsumption")+bon1p);
				}
				if(curbonus==2&&battery>=bon2p){
					audio.PlayOneShot(klik, sound);
					bonus2+=3;
					battery-=bon2p;
					PlayerPrefs.SetInt("bonus2",bonus2);
					PlayerPrefs.SetInt("battery",battery);
					PlayerPrefs.SetInt("batteryConsumption",
					                   PlayerPrefs.GetInt("batteryConsumption")+bon2p);
				}
				if(curbonus==3&&battery>=bon3p){
					audio.PlayOneShot(klik, sound);
					bonus3+=3;
					battery-=bon3p;
					PlayerPrefs.SetInt("bonus3",bonus3);
					PlayerPrefs.SetInt("battery",battery);
					PlayerPrefs.SetInt("batteryConsumption",
					                   PlayerPrefs.GetInt("batteryConsumption")+bon3p);
				}
				// Bonuses paid in money change only the bonus count and money. batteryConsumption
				// is left as it is.
				if(curbonus==4&&money>=bon4p){
					audio.PlayOneShot(klik, sound);
					bonus4+=500;
					money-=bon4p;
					PlayerPrefs.SetInt("bonus4",bonus4);
					PlayerPrefs.SetInt("money",money);
				}
				if(curbonus==5&&money>=bon5p){
					audio.PlayOneShot(klik, sound);
					bonus5+=50;
					money-=bon5p;
					PlayerPrefs.SetInt("bonus5",bonus5);
					PlayerPrefs.SetInt("money",money);
				}
				if(curbonus==6&&money>=bon6p){
					audio.PlayOneShot(klik, sound);
					bonus6+=10;
					money-=bon6p;
					PlayerPrefs.SetInt("bonus6",bonus6);
					PlayerPrefs.SetInt("money",money);
				}
			}
		}
		
		// The texture is drawn last, so it covers everything drawn earlier in this pass. Buttons
		// laid out before it still respond to clicks and touches.
		if(crashscreen==1){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), crash);
		}
	}

}
