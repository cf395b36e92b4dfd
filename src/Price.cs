/*
 * Each frame, picks one of three numbers held statically on MainMenu, turns it into its decimal
 * text and shows that text one character per sprite renderer, with the first character on nom1 and
 * the fifth on nom5. Which number is shown depends on whether BuyPaint is active in the hierarchy
 * and on the mon, exp and bonus flags, tested in that order. Slots the text does not reach are set
 * to the n10 sprite, so a shorter number leaves no stale digits from a longer one shown on an
 * earlier frame.
 */
using UnityEngine;

public class Price : MonoBehaviour {

    /// <summary>
    /// Rebuilt on every Update from the chosen value; only its first five characters ever reach a
    /// renderer.
    /// </summary>
    public string str;

    /// <summary>
    /// Counts the characters walked by the loop in Update, so it ends equal to str.Length, and the
    /// step that sets unused slots to n10 compares against it before it is reset to zero.
    /// </summary>
    public int test;

    public bool exp;
    public bool bonus;
    /// <summary>
    /// Tested before exp, so when both are true and BuyPaint is active the price is shown; it
    /// starts true.
    /// </summary>
    public bool mon = true;

    public GameObject BuyPaint;

    /// <summary>
    /// Slots in reading order: nom1 takes str[0], nom2 takes str[1], and so on up to nom5, which
    /// takes str[4].
    /// </summary>
    public SpriteRenderer nom1;
    public SpriteRenderer nom2;
    public SpriteRenderer nom3;
    public SpriteRenderer nom4;
    public SpriteRenderer nom5;

    /// <summary>
    /// n0 to n9 go with the characters '0' to '9'; n10 is used for '/' in the first slot and for
    /// every slot past the end of str.
    /// </summary>
    public Sprite n0;
    public Sprite n1;
    public Sprite n2;
    public Sprite n3;
    public Sprite n4;
    public Sprite n5;
    public Sprite n6;
    public Sprite n7;
    public Sprite n8;
    public Sprite n9;
    public Sprite n10;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The first matching branch wins: the mon and exp branches need BuyPaint active, the bonus
        // branch does not. If none match, str is empty, the loop does nothing and all five slots
        // get n10.
        if (BuyPaint.activeInHierarchy && mon)
        {
            str = MainMenu.price.ToString();
        }
        else if (BuyPaint.activeInHierarchy && exp)
        {
            str = MainMenu.exp.ToString();
        }
        else if (bonus)
        {
            str = MainMenu.bonusprice.ToString();
        }
        else
        {
            str = string.Empty;
        }

        // A character not matched below leaves that slot's sprite as it was, so a leading '-'
        // keeps nom1 unchanged. Characters past index 4 are still counted in test but set no
        // sprite.
        for (int o = 0; o < str.Length; o++)
        {
            // Incremented once per character, so after the loop test equals str.Length.
            test++;
            if (o == 0)
            {
                if (str[o] == '0')
                {
                    nom1.sprite = n0;
                }
                if (str[o] == '1')
                {
                    nom1.sprite = n1;
                }
                if (str[o] == '2')
                {
                    nom1.sprite = n2;
                }
                if (str[o] == '3')
                {
                    nom1.sprite = n3;
                }
                if (str[o] == '4')
                {
                    nom1.sprite = n4;
                }
                if (str[o] == '5')
                {
                    nom1.sprite = n5;
                }
                if (str[o] == '6')
                {
                    nom1.sprite = n6;
                }
                if (str[o] == '7')
                {
                    nom1.sprite = n7;
                }
                if (str[o] == '8')
                {
                    nom1.sprite = n8;
                }
                if (str[o] == '9')
                {
                    nom1.sprite = n9;
                }
                // '/' is matched only in the first slot; at positions 1 to 4 it matches nothing
                // and the slot keeps its old sprite.
                if (str[o] == '/')
                {
                    nom1.sprite = n10;
                }

            }

            if (o == 1)
            {
                if (str[o] == '0')
                {
                    nom2.sprite = n0;
                }
                if (str[o] == '1')
                {
                    nom2.sprite = n1;
                }
                if (str[o] == '2')
                {
                    nom2.sprite = n2;
                }
                if (str[o] == '3')
                {
                    nom2.sprite = n3;
                }
                if (str[o] == '4')
                {
                    nom2.sprite = n4;
                }
                if (str[o] == '5')
                {
                    nom2.sprite = n5;
                }
                if (str[o] == '6')
                {
                    nom2.sprite = n6;
                }
                if (str[o] == '7')
                {
                    nom2.sprite = n7;
                }
                if (str[o] == '8')
                {
                    nom2.sprite = n8;
                }
                if (str[o] == '9')
                {
                    nom2.sprite = n9;
                }

            }

            if (o == 2)
            {
                if (str[o] == '0')
                {
                    nom3.sprite = n0;
                }
                if (str[o] == '1')
                {
                    nom3.sprite = n1;
                }
                if (str[o] == '2')
                {
                    nom3.sprite = n2;
                }
                if (str[o] == '3')
                {
                    nom3.sprite = n3;
                }
                if (str[o] == '4')
                {
                    nom3.sprite = n4;
                }
                if (str[o] == '5')
                {
                    nom3.sprite = n5;
                }
                if (str[o] == '6')
                {
                    nom3.sprite = n6;
                }
                if (str[o] == '7')
                {
                    nom3.sprite = n7;
                }
                if (str[o] == '8')
                {
                    nom3.sprite = n8;
                }
                if (str[o] == '9')
                {
                    nom3.sprite = n9;
                }

            }

            if (o == 3)
            {
                if (str[o] == '0')
                {
                    nom4.sprite = n0;
                }
                if (str[o] == '1')
                {
                    nom4.sprite = n1;
                }
                if (str[o] == '2')
                {
                    nom4.sprite = n2;
                }
                if (str[o] == '3')
                {
                    nom4.sprite = n3;
                }
                if (str[o] == '4')
                {
                    nom4.sprite = n4;
                }
                if (str[o] == '5')
                {
                    nom4.sprite = n5;
                }
                if (str[o] == '6')
                {
                    nom4.sprite = n6;
                }
                if (str[o] == '7')
                {
                    nom4.sprite = n7;
                }
                if (str[o] == '8')
                {
                    nom4.sprite = n8;
                }
                if (str[o] == '9')
                {
                    nom4.sprite = n9;
                }

            }

            if (o == 4)
            {
                if (str[o] == '0')
                {
                    nom5.sprite = n0;
                }
                if (str[o] == '1')
                {
                    nom5.sprite = n1;
                }
                if (str[o] == '2')
                {
                    nom5.sprite = n2;
                }
                if (str[o] == '3')
                {
                    nom5.sprite = n3;
                }
                if (str[o] == '4')
                {
                    nom5.sprite = n4;
                }
                if (str[o] == '5')
                {
                    nom5.sprite = n5;
                }
                if (str[o] == '6')
                {
                    nom5.sprite = n6;
                }
                if (str[o] == '7')
                {
                    nom5.sprite = n7;
                }
                if (str[o] == '8')
                {
                    nom5.sprite = n8;
                }
                if (str[o] == '9')
                {
                    nom5.sprite = n9;
                }

            }
        }

        // Example: a price of 250 gives str "250" and test 3, so nom1 to nom3 show n2, n5 and n0;
        // since 3 < 4 and 3 < 5, nom4 and nom5 get n10 while the first three stay as set.
        if (test < 1)
        {
            nom1.sprite = n10;
        }
        if (test < 2)
        {
            nom2.sprite = n10;
        }
        if (test < 3)
        {
            nom3.sprite = n10;
        }
        if (test < 4)
        {
            nom4.sprite = n10;
        }
        if (test < 5)
        {
            nom5.sprite = n10;
        }
        // Reset so the next frame counts from zero; without it the count would keep growing, the
        // tests above would all fail, and unused slots would keep whatever digits they showed
        // before.
        test = 0;

    }
}
