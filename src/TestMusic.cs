/*
 * Keeps one music player alive across scenes, cycling through three clips and reacting to
 * gameplay. Damage raises a mute level that lowers volume and the low-pass cutoff and then fades.
 * Low health also lowers the cutoff, and a CarShoot.currentBK of zero turns on a high-pass filter.
 * None of these gameplay effects apply in the MainMenu scene.
 */
using UnityEngine;
using System.IO;

public class TestMusic : MonoBehaviour {
	
	private string s1 = "/storage/sdcard0/Music";
	private string s2 = "/storage/sdcard1/Music";
	
	public FileInfo[] info;
	private FileInfo[] info1;
	private FileInfo[] info2;
	
	public float mute;
	
	private DirectoryInfo dir;
	
	private WWW mus;

	public static int Num;
	public static string MusPlayer = string.Empty;
	
	public AudioSource audio;
	private bool startLoad;
	
	private static bool created = false;
	
	public AudioClip M1;
	public AudioClip M2;
	public AudioClip M3;
	
	void Awake(){
		// Any later instance disables itself, so only the first player survives scene loads.
		if (created) {
			this.gameObject.SetActive(false);
			return;
		}
		DontDestroyOnLoad(this.gameObject);
		created = true;
	}
	
	void Start () {
		audio.clip = M1;
		audio.Play();
	}
	
	void Update(){
		// This only raises mute to match HPBar.damagetime; the fade below is what lowers it.
		if(HPBar.damagetime>mute){
			mute = HPBar.damagetime;
		}
		// Once a frame: the mute fades by 0.05 a second.
		mute -= Time.deltaTime*0.05f;
		
		
		if(mute<0 || Application.loadedLevelName=="MainMenu") {
			mute=0;
		}
		
		// Example: a mute of 0.1 halves the volume, and a timeScale of 0 silences the music.
		audio.volume = Time.timeScale*MainMenu.mus/(1+mute*10);

		float pitch = 1;
		if(Application.loadedLevelName!="MainMenu"){
			if(Car.currentHP<=65&&Car.currentHP>=5){
				pitch = Car.currentHP/70;
			}else if(Car.currentHP<=5){
				pitch = 0.07f;
			}else{
				pitch = 1;
			}
		}
		// The cutoff starts at 22000 Hz times the health factor, and each 0.1 of mute takes off
		// another 5500 Hz.
		audio.GetComponent<AudioLowPassFilter>().cutoffFrequency = 22000*pitch-55000*mute;
		
		
		if(CarShoot.currentBK==0 && Application.loadedLevelName!="MainMenu"){
			audio.GetComponent<AudioHighPassFilter>().enabled=true;
		}else{
			audio.GetComponent<AudioHighPassFilter>().enabled=false;
		}
		
		// When a clip ends, the next of M1, M2 and M3 plays, wrapping back to M1; any other clip
		// replays.
		if(!audio.isPlaying){
			if(audio.clip == M1){
				audio.clip = M2;
			}else if(audio.clip == M2){
				audio.clip = M3;
			}else if(audio.clip == M3){
				audio.clip = M1;
			}
			audio.Play();
		}
	}
}
