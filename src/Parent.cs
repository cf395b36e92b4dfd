using UnityEngine;

public class Parent : MonoBehaviour {
	public bool stop;
	public bool finish;
	private GameObject Cam;
	
	
	// Use this for initialization
	void Start () {
		// Needs an object named exactly "Main Camera". If none exists, Cam is null and the next
		// line throws.
		Cam=GameObject.Find("Main Camera");
		// Parenting to the camera makes this object travel with the camera.
		transform.parent=Cam.transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		// With finish set, scrolling halts only while LevelStatus is 8. It is checked every frame,
		// so it resumes if the status changes.
		if (finish){
			if(Car.LevelStatus==8){stop=true;} else {stop=false;}
		}
		
		// Moves left by 4 * LEVELSPEED units per second, and z is forced to 0. Example: LEVELSPEED
		// 2 at 60 fps gives about 0.133 per frame.
		if(!stop)
		transform.position=new Vector3(transform.position.x-4*Time.deltaTime * Car.LEVELSPEED,transform.position.y,0);
	}
}
