/*
 * Keeps a detached saw on go's position and shows sparks while it touches an Enemy. The sparks
 * hide 0.1 seconds after contact ends.
 */
using UnityEngine;

public class Saw : MonoBehaviour {

	public GameObject go;
	public GameObject sparks;
	public float contact = 0;
	
	void Start () 
	{
		transform.parent = null;
	}

	void Update () 
	{
		contact -= Time.deltaTime;
		if(contact <=0) {sparks.SetActive(false);}
	}

	void LateUpdate () 
	{
		// Done in LateUpdate so it follows go after go has moved this frame.
		transform.position = go.transform.position;
	}

    void OnTriggerStay2D (Collider2D col) 
	{
		if(col.gameObject.CompareTag("Enemy")) { contact = 0.1f; sparks.SetActive(true);}
	}
}
