/*
 * Sets the AudioSource volume once, so later setting changes don't reach it.
 */
using UnityEngine;

public class SoundVol : MonoBehaviour {
	
	public AudioSource sound;
	public float vol = 1;
	
	void Start () 
	{
		sound = GetComponent<AudioSource>();
		sound.volume = MainMenu.sound*vol;
	}

	void Update () {}
}
