/*
 * Gives spawned fire objects a random forward push, and spawns them every few physics steps along
 * the spawner's heading plus an offset.
 */
using UnityEngine;

public class fire: MonoBehaviour {
	public Rigidbody2D trash;
	public float startForce1;
	public float startForce2;

	void Start () {
		trash.AddRelativeForce (new Vector2 (0, Random.Range (startForce1, startForce2)));
	}
}
public class firespawner: MonoBehaviour {
	public Transform fire;
	private float timerBarrel;
	private float angle;
	public bool invert;
	public bool down;
	public bool up;
	public bool userandom = true;
	public bool usedelay = true;
	public float DPM = 2;
	void Start () {
		if (down) {
			angle = 90;
		}
		if (up) {
			angle = -90;
		}
		if (invert) {
			angle += 180;
		}
	}
	void OnEnable(){
		if (usedelay) {
			timerBarrel = 0;
		} else {
			timerBarrel = DPM;
		}
	}
	void FixedUpdate () {
		// Counts physics steps, not seconds: with DPM 2 a shot fires every second step, and a 5
		// percent miss under userandom adds 1 to 4 steps.
		timerBarrel++;	
		if (timerBarrel >= DPM) {
			if (Random.Range(0,100)>=5 & userandom | !userandom){
				// The spawner's own heading in degrees, turned by angle.
				Instantiate (fire, new Vector2 (transform.position.x, transform.position.y), Quaternion.Euler(0,0,transform.eulerAngles.z+angle));
				timerBarrel = 0;
			} else {
				timerBarrel = -Random.Range (1, 5);
			}
		}
	}
}
