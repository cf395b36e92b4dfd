/*
 * Hides its object once time seconds pass after each enabling, restarting the countdown on every
 * reactivation.
 */
using UnityEngine;

public class deactivator : MonoBehaviour
{
    private float timer;

    public float time;

    private void OnEnable()
    {
        timer = time;
    }

    private void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {
            gameObject.SetActive(false);
        }
    }
}
