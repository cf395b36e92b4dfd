using UnityEngine;

/// <summary>
/// Debris that is flung upward with random spin once on spawn. Both impulses scale with mass, so
/// the speed is the same whatever the mass.
/// </summary>
public class trup : MonoBehaviour {
	
	public Rigidbody2D trash;

	// Use this for initialization
	void Start () {
		trash.AddTorque(Random.Range(-60*trash.mass, 60*trash.mass));
		trash.AddRelativeForce(new Vector2(0,240*trash.mass));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
