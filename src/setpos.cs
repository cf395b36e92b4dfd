using UnityEngine;

/// <summary>
/// On Awake pushes trash right with force 250 and moves this object 10 units left.
/// </summary>
public class setpos : MonoBehaviour {
	
	public Rigidbody2D trash;
	void Awake () 
	{
		trash.AddForce(new Vector2(250,0));
		transform.position = new Vector3(transform.position.x-10,transform.position.y,transform.position.z);
	}
	
		void Update () 
	{
	}	
}
