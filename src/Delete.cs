/*
 * Removes its object after an optional lifetime, or once it passes a horizontal limit measured
 * from the main camera.
 */
using UnityEngine;

public class Delete : MonoBehaviour
{
    private Transform cam;

    private float dist;

    public float timer;

    public bool down = true;

    public bool downbull;

    public bool up;

    private void Start()
    {
        cam = GameObject.Find("Main Camera").transform;
        if (timer != 0f)
        {
            Destroy(gameObject, timer);
        }
    }

    private void Update()
    {
        dist = transform.position.x - cam.transform.position.x;
        // Each enabled flag adds its own limit; with down set, an object 4.5 units left of the
        // camera gets removed.
        if ((dist < -4f & down) | (dist < -3f & downbull) | (dist > 3.8f & up))
        {
            Destroy(gameObject);
        }
    }
}
