/*
 * Plays one of three music objects chosen at random at the MainMenu.mus volume; in scene 0 it
 * keeps the first track in step with that volume.
 */
using UnityEngine;

public class mus : MonoBehaviour {

    private int random;
    public GameObject music1, music2, music3;
    public AudioSource mus1, mus2, mus3;

    // Use this for initialization
    void Start () {

        // A volume of 0 skips setup, so no track starts.
        if (MainMenu.mus != 0.0f)
        {
    
        mus1 = music1.GetComponent<AudioSource>();
        mus2 = music2.GetComponent<AudioSource>();
        mus3 = music3.GetComponent<AudioSource>();

        // Integer Random.Range excludes 4, giving 1, 2 or 3.
        random = Random.Range(1, 4);

        if (random == 1)
            music1.SetActive(true);
        if (random == 2)
            music2.SetActive(true);
        if (random == 3)
            music3.SetActive(true);

        mus1.volume = MainMenu.mus;
        mus2.volume = MainMenu.mus;
        mus3.volume = MainMenu.mus;
        }
	}
	
	
	
	// Update is called once per frame
	void Update () {

        // In scene 0 only, music1 is turned off at volume 0; otherwise it is kept on with the
        // current volume every frame.
        if (Application.loadedLevel == 0)
        {
            if (MainMenu.mus == 0.0f)
                music1.SetActive(false);
            else
            {
                music1.SetActive(true);
                mus1.volume = MainMenu.mus;
            }
        }
    }
}
