using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class deactivator : MonoBehaviour
{
    private float timer;

    public float time;

    private void OnEnable()
    {
        // Restarts the countdown each time the object is enabled, so a pooled object gets the full
        // time again.
        this.timer = this.time;
    }

    private void Update()
    {
        this.timer -= Time.deltaTime;
        if (this.timer <= 0f)
        {
            base.gameObject.SetActive(false);
        }
    }
}
