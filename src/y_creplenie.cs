using UnityEngine;

public class y_creplenie : MonoBehaviour {
	
	private GameObject Cam;
	
	// Use this for initialization
	void Start () {
		
		// Needs an object named "Camera" in the scene.
		Cam = GameObject.Find("Camera");
		
	}
	
	// Update is called once per frame
	void Update () {
		// Locks this object 2.52 units right of the camera on X and Y, and keeps its own Z.
		transform.position = new Vector3(Cam.transform.position.x+2.52f, Cam.transform.position.y, transform.position.z);
		
		
	}
}
