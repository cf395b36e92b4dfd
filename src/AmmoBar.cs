using UnityEngine;

/// <summary>
/// The ammo bar: its length follows the rounds left, at the 0.2 a round of CarShoot's backing bar;
/// it flashes as HPBar's greentime does while bonustime runs and shows dpm while a quick-fire
/// ability is up.
/// </summary>
public class AmmoBar : MonoBehaviour {

	public static float bonustime;
	public static bool IvolgaDpm;
	public SpriteRenderer sprite; // the bar's own SpriteRenderer (its colour flashes)
	public GameObject dpm; // the sign shown on the bar while IvolgaDpm is up
	private Color color;

	void Start () {
		// Statics outlive the scene: a run may end mid-ability or mid-flash.
		bonustime = 0;
		IvolgaDpm = false;
		color = sprite.color;
	}

	void Update () {
		transform.localScale = new Vector3(0.2f*CarShoot.currentBK,3f,0);
		Color temp = color;
		if (bonustime>0) {
			bonustime-=Time.deltaTime;
			// The flash shifts the colour as HPBar's greentime does.
			temp.r=Mathf.Clamp(temp.r-bonustime,0,1); temp.g=Mathf.Clamp(temp.g+bonustime,0,1); temp.b=Mathf.Clamp(temp.b+0.5f*bonustime,0,1);
		}
		sprite.color = temp;
		dpm.SetActive(IvolgaDpm);
	}
}
