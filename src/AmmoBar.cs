using UnityEngine;

/// <summary>
/// The ammo bar: its length follows the rounds left, at the 0.2 a round of CarShoot's backing bar;
/// it flashes white while bonustime runs and shows dpm while a quick-fire ability is up.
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
			float f = Mathf.Clamp(bonustime,0,1);
			temp.r+=(1-temp.r)*f; temp.g+=(1-temp.g)*f; temp.b+=(1-temp.b)*f;
		}
		sprite.color = temp;
		dpm.SetActive(IvolgaDpm);
	}
}
