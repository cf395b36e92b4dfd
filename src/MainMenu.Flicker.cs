/*
 * Counts mig down each physics step, then re-randomizes FADE.B between 40 and 79.
 */
using UnityEngine;

public partial class MainMenu : MonoBehaviour
{
    void FixedUpdate()
    {
        mig = mig - 1;
        if (mig <= 0 && FADE.B >= 50)
        {
            FADE.B = Random.Range(40, 80);
            // Integer Random.Range excludes the max, so the next wait is 0–19 steps.
            mig = Random.Range(0, 20);
        }
    }
}
