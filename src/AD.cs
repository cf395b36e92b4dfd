using UnityEngine;
using UnityEngine.Advertisements;

public class AD : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Advertisement.Initialize("YOUR_GAME_ID");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Checked every frame, so an ad is shown each time one becomes ready.
		if (Advertisement.IsReady())
			Advertisement.Show();
	}
}
