/*
 * Fades a sprite using static counters shared by all instances: while pause is positive the sprite
 * stays invisible, then F counts down or B counts up on a 0–100 scale.
 */
using UnityEngine;

public class FADE : MonoBehaviour
{

    public SpriteRenderer sprite;

    public static float B, pause, F=0;

    public bool Fade_;

    public float speed = 1;



    // Update is called once per frame
    void Update()
    {
        if (pause <= 0)
        {
            Color co = sprite.color;


            if (Fade_)
            {
                if (F > 0)
                {
                    F -= speed * Time.deltaTime;
                    // Alpha is 0.01 times the counter, so an F of 50 gives 0.5.
                    co.a = 0.01f * F;
                }
            }
            else
            if (B < 100)
            {
                B += speed * Time.deltaTime;
                co.a = 0.01f * B;
            }


            // Clamping caps alpha at 1 when B's last step passes 100.
            co.a = Mathf.Clamp(co.a, 0, 1);
            sprite.color = co;
        }
        else
        {
            // pause counts down in seconds.
            pause -= Time.deltaTime;
            Color co = sprite.color;
            co.a = 0;
            sprite.color = co;
        }

    }

    void FixedUpdate()
    {

    }
}
