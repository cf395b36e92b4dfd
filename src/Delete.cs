using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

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
        this.cam = GameObject.Find("Main Camera").transform;
        // Zero disables the timed destroy; only the camera distance check removes the object then.
        if (this.timer != 0f)
        {
            UnityEngine.Object.Destroy(base.gameObject, this.timer);
        }
    }

    private void Update()
    {
        this.dist = base.transform.position.x - this.cam.transform.position.x;
        // Distance is horizontal only, in world units; negative means behind the camera. Each flag
        // adds its own limit, and any one met destroys the object.
        if ((this.dist < -4f & this.down) | (this.dist < -3f & this.downbull) | (this.dist > 3.8f & this.up))
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
