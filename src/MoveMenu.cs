/*
 * Pulls the blue body toward target1 with a spring force scaled by k, and lets touch drags push
 * it.
 */
using UnityEngine;

public class MoveMenu : MonoBehaviour {

    public Rigidbody2D blue;
    public GameObject target1;

    public float k;

	void Start () {
	}
	
	void FixedUpdate () {
        blue.AddForce((-blue.transform.position + target1.transform.position) * k);
	}

	void Update () {
        for (int i = 0; i < Input.touchCount; i++)
        {
            // The touch delta is turned a quarter turn to (-y, x) and scaled by 0.1.
            blue.AddForce(new Vector2(-Input.GetTouch(i).deltaPosition.y, Input.GetTouch(i).deltaPosition.x) * 0.1f);
        }
	}
}
