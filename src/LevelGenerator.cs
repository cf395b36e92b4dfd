/*
 * Streams road segments far ahead of the camera. Each physics step advances a counter. Once it
 * passes a threshold set by Car.LEVELSPEED, one of ten road prefabs is chosen at random, spawned
 * 500 units right of the camera and parented under this object.
 */
using UnityEngine;

public class LevelGenerator : MonoBehaviour {

	public static int score=0;

	/// <summary>
	/// Counts physics steps since the last segment and goes back to 0 after each spawn.
	/// </summary>
	public float timerRoad;

	public GameObject Cam;

	private int rand;
	public Transform road1;

	public Transform road2;

	public Transform road3;

	public Transform road4;

	public Transform road5;

	public Transform road6;

	public Transform road7;

	public Transform road8;

	public Transform road9;

	public Transform road10;

	// Use this for initialization
	void Start () {
			Cam = GameObject.Find ("Main Camera");
		}
	
	// Update is called once per frame
	void Update () {
	
		}
	void FixedUpdate() {
		timerRoad++;
		// With LEVELSPEED 2 the threshold is 28, so a segment appears on the 29th step after the
		// last one; higher speeds shorten the gap.
		if (timerRoad>56/Car.LEVELSPEED) {
			timerRoad=0;
			// Integer Random.Range excludes its maximum, so rand runs from 1 to 10 and exactly one
			// branch below matches.
			rand=Random.Range(1,11);
			if (rand==1) {
				// Whichever prefab is chosen, the segment takes the inverse of road1's rotation,
				// and y is fixed at 0.
				Transform segment = Instantiate(road1,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				// Parenting groups the segments under the generator, so destroying it destroys
				// them too.
				segment.transform.parent=this.transform;}
			if (rand==2) {
				Transform segment = Instantiate(road2,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==3) {
				Transform segment = Instantiate(road3,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==4) {
				Transform segment = Instantiate(road4,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==5) {
				Transform segment = Instantiate(road5,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==6) {
				Transform segment = Instantiate(road6,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==7) {
				Transform segment = Instantiate(road7,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==8) {
				Transform segment = Instantiate(road8,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==9) {
				Transform segment = Instantiate(road9,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
			if (rand==10) {
				Transform segment = Instantiate(road10,new Vector2(Cam.transform.position.x+500,0), Quaternion.Inverse(road1.rotation));
				segment.transform.parent=this.transform;}
					}
		}
		}
