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
		// Checked every frame until an ad is ready; one is shown, then this stops, so the scene
		// shows no more than one.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
			enabled = false;
		}
	}
}
