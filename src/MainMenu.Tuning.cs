/*
 * Refreshes the tuning screen from two inputs: the MainMenu field current, which is the index of
 * the highlighted cell, and the static CarSelect.carnumber with its per-car paint fields. Tun
 * works in a fixed order. It moves the selecttun marker onto a grid of three columns and four
 * rows, then turns slot0..slot11 on or off from the stored paint index and the upgrade fields,
 * then clears the text fields and fills price, exp, TextName and TextOpicanie for the selected car
 * and cell. The rus field picks Russian or English strings. Price and exp hold a cell's values
 * only after Tun has run with that cell in current.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MainMenu : MonoBehaviour {
    /// <summary>
    /// Takes no parameters and returns nothing, so every result lands in MainMenu fields and scene
    /// objects. Each section is a chain of separate if statements rather than else-if, so every
    /// test is evaluated. Within a section the tested values are disjoint, because current and
    /// carnumber do not change during the call, so at most one branch of each section takes effect.
    /// A value that matches no branch leaves that section's target exactly as the previous call
    /// left it.
    /// </summary>
    private void Tun()

    {
        //выбор тюнинга
        if (current == -1)
        {
            // A current of -1 parks the marker at (100, 0, 0), far outside the grid coordinates
            // used for cells 0..11. Any value below -1 or above 11 matches none of these branches,
            // and the marker keeps its previous local position.
            selecttun.localPosition = new Vector3(100, 0, 0);
        }
        // Cells 0..11 form three columns of four. Column = current / 4 selects x (10.68, 9.967,
        // 9.255, about 0.713 apart) and row = current % 4 selects y (-3.13, -3.99, -4.85, -5.71,
        // 0.86 apart). For example, current 6 gives column 1 and row 2, so the marker goes to
        // (9.967, -4.85, 0). The coordinates are localPosition, so they are relative to the
        // marker's parent transform.
        if (current == 0)
        {
            selecttun.localPosition = new Vector3(10.68f, -3.13f, 0);

        }
        if (current == 1)
        {
            // Within a column each step of current lowers y by 0.86: cell 0 sits at -3.13 and cell
            // 1 at -3.99.
            selecttun.localPosition = new Vector3(10.68f, -3.99f, 0);
        }
        if (current == 2)
        {
            selecttun.localPosition = new Vector3(10.68f, -4.85f, 0);
        }
        if (current == 3)
        {
            selecttun.localPosition = new Vector3(10.68f, -5.71f, 0);
        }
        // Cell 4 starts the second column: x drops to 9.967 and y returns to the top-row value
        // -3.13, repeating the four-row pattern of cells 0..3.
        if (current == 4)
        {
            selecttun.localPosition = new Vector3(9.967f, -3.13f, 0);
        }
        if (current == 5)
        {
            selecttun.localPosition = new Vector3(9.967f, -3.99f, 0);
        }
        if (current == 6)
        {
            selecttun.localPosition = new Vector3(9.967f, -4.85f, 0);
        }
        if (current == 7)
        {
            selecttun.localPosition = new Vector3(9.967f, -5.71f, 0);
        }
        // Cell 8 starts the third column at x 9.255 with the same four y values. Cells 8..11 are
        // also the cells whose branches below read an exp field.
        if (current == 8)
        {
            selecttun.localPosition = new Vector3(9.255f, -3.13f, 0);
        }
        if (current == 9)
        {
            selecttun.localPosition = new Vector3(9.255f, -3.99f, 0);
        }
        if (current == 10)
        {
            selecttun.localPosition = new Vector3(9.255f, -4.85f, 0);
        }
        if (current == 11)
        {
            // Cell 11 is the last placed cell, at column 2, row 3 (9.255, -5.71). Only cars 5, 7,
            // 8 and 13 have a cell 11 branch in the price and text section below.
            selecttun.localPosition = new Vector3(9.255f, -5.71f, 0);
        }
        //слот 0
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 0 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 0 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 0 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 0 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 0 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 0 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 0 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 0 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 0)
        {
            // In C#, & binds tighter than |, so the condition above is an OR of pairs: (carnumber
            // is N and car N's paint field is 0). With bool operands both operators evaluate every
            // operand, with no short-circuit. Pairs exist for cars 1..8 and 13, with StrmPaint for
            // car 6. When the selected car's stored paint is 0, slot0 is switched off and
            // slot1..slot7 on, so the slot whose index equals the stored paint is the only
            // inactive one.
            slot0.SetActive(false);
            slot1.SetActive(true);
            slot2.SetActive(true);
            slot3.SetActive(true);
            slot4.SetActive(true);
            slot5.SetActive(true);
            slot6.SetActive(true);
            slot7.SetActive(true);
        }
        // The same test for paint index 1 deactivates only slot1. Every paint block writes all
        // eight slots, so a matching block fully decides slot0..slot7. A car number outside the
        // listed set (for example 9), or a paint value outside 0..7, matches none of the eight
        // blocks. In that case slot0..slot7 keep the states they had before the call.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 1 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 1 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 1 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 1 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 1 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 1 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 1 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 1 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 1)
        {
            slot0.SetActive(true);
            slot1.SetActive(false);
            slot2.SetActive(true);
            slot3.SetActive(true);
            slot4.SetActive(true);
            slot5.SetActive(true);
            slot6.SetActive(true);
            slot7.SetActive(true);
        }
        // Paint index 2: slot2 is the single inactive paint slot. The other seven are switched on
        // even if an earlier call had turned one of them off.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 2 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 2 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 2 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 2 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 2 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 2 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 2 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 2 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 2)
        {
            slot0.SetActive(true);
            slot1.SetActive(true);
            slot2.SetActive(false);
            slot3.SetActive(true);
            slot4.SetActive(true);
            slot5.SetActive(true);
            slot6.SetActive(true);
            slot7.SetActive(true);
        }
        // Paint index 3: only slot3 is deactivated. The slot index equals the value of the
        // selected car's paint field, not the position of the car in the condition.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 3 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 3 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 3 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 3 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 3 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 3 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 3 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 3 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 3)
        {
            slot0.SetActive(true);
            slot1.SetActive(true);
            slot2.SetActive(true);
            slot3.SetActive(false);
            slot4.SetActive(true);
            slot5.SetActive(true);
            slot6.SetActive(true);
            slot7.SetActive(true);
        }
        // Paint index 4: slot4 is switched off and slot0..slot3 and slot5..slot7 on. The pattern
        // is one inactive slot among eight.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 4 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 4 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 4 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 4 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 4 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 4 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 4 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 4 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 4)
        {
            slot0.SetActive(true);
            slot1.SetActive(true);
            slot2.SetActive(true);
            slot3.SetActive(true);
            slot4.SetActive(false);
            slot5.SetActive(true);
            slot6.SetActive(true);
            slot7.SetActive(true);
        }
        // Paint index 5: only slot5 is switched off. For car 6 this is decided by StrmPaint, like
        // every paint block.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 5 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 5 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 5 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 5 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 5 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 5 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 5 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 5 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 5)
        {
            slot0.SetActive(true);
            slot1.SetActive(true);
            slot2.SetActive(true);
            slot3.SetActive(true);
            slot4.SetActive(true);
            slot5.SetActive(false);
            slot6.SetActive(true);
            slot7.SetActive(true);
        }
        // Paint index 6: slot6 goes off and all the other paint slots go on.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 6 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 6 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 6 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 6 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 6 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 6 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 6 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 6 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 6)
        {
            slot0.SetActive(true);
            slot1.SetActive(true);
            slot2.SetActive(true);
            slot3.SetActive(true);
            slot4.SetActive(true);
            slot5.SetActive(true);
            slot6.SetActive(false);
            slot7.SetActive(true);
        }
        // Paint index 7 is the highest value tested. A stored paint of 8 or more switches no paint
        // slot here, so slot0..slot7 keep their previous states.
        if (CarSelect.carnumber == 1 & CarSelect.IvPaint == 7 | CarSelect.carnumber == 2 & CarSelect.HotPaint == 7 | CarSelect.carnumber == 3 & CarSelect.ArmPaint == 7 | CarSelect.carnumber == 4 & CarSelect.BugPaint == 7 | CarSelect.carnumber == 5 & CarSelect.KrazPaint == 7 | CarSelect.carnumber == 6 & CarSelect.StrmPaint == 7 | CarSelect.carnumber == 7 & CarSelect.HornPaint == 7 | CarSelect.carnumber == 8 & CarSelect.RodPaint == 7 | CarSelect.carnumber == 13 & CarSelect.ColPaint == 7)
        {
            slot0.SetActive(true);
            slot1.SetActive(true);
            slot2.SetActive(true);
            slot3.SetActive(true);
            slot4.SetActive(true);
            slot5.SetActive(true);
            slot6.SetActive(true);
            slot7.SetActive(false);
        }

        //слот 8
        if (CarSelect.carnumber == 1 & IvBK == 2 | CarSelect.carnumber == 2 & HotNitro == 2 | CarSelect.carnumber == 3 & ArmArmor == 2 | CarSelect.carnumber == 4 & BugMiniLenta == 2 | CarSelect.carnumber == 5 & KrazRepair == 2 | CarSelect.carnumber == 7 & HornThorns == 2 | CarSelect.carnumber == 8 & RodDragon == 2 | CarSelect.carnumber == 13 & ColSafe == 2)
        {
            // Slot 8 goes off when the selected car's first upgrade field equals exactly 2: IvBK
            // for car 1, HotNitro for 2, ArmArmor for 3, BugMiniLenta for 4, KrazRepair for 5,
            // HornThorns for 7, RodDragon for 8, ColSafe for 13. Any other value, such as 0, 1 or
            // 3, gives the else branch. The condition has no car 6 pair, so for car 6 and any
            // unlisted car number slot8 is switched on.
            slot8.SetActive(false);
        }
        else
        {
            // Unlike the paint section, this if/else writes slot8 on every call, so its state
            // never carries over from an earlier call.
            slot8.SetActive(true);
        }

        //слот 9
        if (CarSelect.carnumber == 1 & IvKarkas == 2 | CarSelect.carnumber == 2 & HotMinigun == 2 | CarSelect.carnumber == 3 & ArmTaran == 2 | CarSelect.carnumber == 4 & BugMaxLenta == 2 | CarSelect.carnumber == 5 & KrazEngine == 2 | CarSelect.carnumber == 7 & HornNozzle == 2 | CarSelect.carnumber == 8 & RodHeatAccumulator == 2 | CarSelect.carnumber == 13 & ColArmor == 2)
        {
            // Slot 9 follows the same rule for the second upgrade field of each car (IvKarkas,
            // HotMinigun, ArmTaran, BugMaxLenta, KrazEngine, HornNozzle, RodHeatAccumulator,
            // ColArmor). Only the value 2 deactivates the slot.
            slot9.SetActive(false);
        }
        else
        {
            // Reached for every upgrade value other than 2, for car 6 and for unlisted car
            // numbers, so slot9 ends up active in all those cases.
            slot9.SetActive(true);
        }

        //слот 10
        if (CarSelect.carnumber == 1 & IvBullets == 2 | CarSelect.carnumber == 2 & HotSport == 2 | CarSelect.carnumber == 3 & ArmRadar == 2 | CarSelect.carnumber == 4 & BugAngle == 2 | CarSelect.carnumber == 5 & KrazLaser == 2 | CarSelect.carnumber == 7 & HornDoorguns == 2 | CarSelect.carnumber == 8 & RodRadiator == 2 | CarSelect.carnumber == 13 & ColLoopholes == 2)
        {
            // Slot 10 uses the third upgrade field (IvBullets, HotSport, ArmRadar, BugAngle,
            // KrazLaser, HornDoorguns, RodRadiator, ColLoopholes). A value of 2 switches slot10
            // off, and anything else switches it on.
            slot10.SetActive(false);
        }
        else
        {
            slot10.SetActive(true);
        }

        //слот 11
        if (CarSelect.carnumber == 5 & KrazBlade == 2 | CarSelect.carnumber == 7 & HornRegen == 2 | CarSelect.carnumber == 8 & RodBumper == 2 | CarSelect.carnumber == 13 & ColTargeting == 2)
        {
            // Slot 11 is tested only for cars 5, 7, 8 and 13, through KrazBlade, HornRegen,
            // RodBumper and ColTargeting. For cars 1..4 and 6 the condition is false, so those
            // cars get slot11 switched on. These are the same four cars that have a cell 11 branch
            // below.
            slot11.SetActive(false);
        }
        else
        {
            slot11.SetActive(true);
        }
        // The three texts are emptied before the per-car blocks, so a car or cell with no matching
        // branch shows empty text rather than the previous cell's text. TextBonus is not written
        // again in this method, so it is empty after every call. Each assignment looks the Text
        // component up again with GetComponent, so these objects must carry a UnityEngine.UI Text
        // component.
        TextOpicanie.GetComponent<Text>().text = string.Empty;
        TextName.GetComponent<Text>().text = string.Empty;
        TextBonus.GetComponent<Text>().text = string.Empty;

        // Car 1 has cells 0..10. Every cell copies its own iv…p field into price. Paint cells 0..7
        // set exp to 0, and upgrade cells 8..10 copy iv8exp..iv10exp. A current of 11 or -1
        // matches no branch here, so price and exp keep whatever values they had before this call.
        if (CarSelect.carnumber == 1)
        {
            if (current == 0)
            {
                price = iv0p;
                exp = 0f;
                // rus == 1 selects the Russian strings. Any other value, including 0, takes the
                // English branch, and every cell follows this same two-way split.
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            // Cell 1 is a paint cell, so exp is forced to 0 and only price varies, here from iv1p.
            if (current == 1)
            {
                price = iv1p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Полосы";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Stripes";
                }
            }
            if (current == 2)
            {
                price = iv2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Полиция";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Police";
                }
            }
            if (current == 3)
            {
                price = iv3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Гоночная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Racing";
                }
            }
            if (current == 4)
            {
                price = iv4p;
                exp = 0f;
                if (rus == 1)
                {
                    // This is the only car 1 paint cell that fills TextOpicanie. Its text
                    // describes a gameplay change (a longer rocket bonus and 20 less HP), while
                    // the other car 1 paints leave the description empty in both languages.
                    TextOpicanie.GetComponent<Text>().text = "ракетный бонус длится вдвое дольше, прочность машины снижена на 20 хп";
                    TextName.GetComponent<Text>().text = "Разбитая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "rocket bonus lasts twice as long, HP -20";
                    TextName.GetComponent<Text>().text = "Crashed";
                }
            }
            if (current == 5)
            {
                price = iv5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Такси";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Taxi";
                }
            }
            if (current == 6)
            {
                price = iv6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Граффити";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Graffiti";
                }
            }
            if (current == 7)
            {
                price = iv7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    // Cell 7 shows the same name, Ratrod, in both language branches.
                    TextName.GetComponent<Text>().text = "Ratrod";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Ratrod";
                }
            }
            // Cells 8..10 are car 1's upgrade cells and the only ones that read an exp field. In
            // order, they share indices with slots 8..10 above, which test IvBK, IvKarkas and
            // IvBullets.
            if (current == 8)//слот8
            {
                price = iv8p;
                exp = iv8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Боекомплект +40%";
                    TextName.GetComponent<Text>().text = "Боекомплект";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Ammunition +40%";
                    TextName.GetComponent<Text>().text = "Ammunition";
                }
            }
            // Cell 9: price from iv9p and exp from iv9exp. Both language branches set a name and a
            // one-line description.
            if (current == 9)//слот9
            {
                price = iv9p;
                exp = iv9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Урон от столкновений -30%";
                    TextName.GetComponent<Text>().text = "Каркас безопасности";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Collision damage -30%";
                    TextName.GetComponent<Text>().text = "Rollcage";
                }
            }
            // Cell 10 is car 1's last branch. With current at 11 the texts stay as cleared above.
            if (current == 10)//слот10
            {
                price = iv10p;
                exp = iv10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Повышенные урон (+5%), точность и скорость пуль";
                    TextName.GetComponent<Text>().text = "Улучшенные пули";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Increased damage (+5%), accuracy and bullet speed";
                    TextName.GetComponent<Text>().text = "Improved bullets";
                }
            }
        }
        // Car 2 mirrors car 1: cells 0..10, prices from hot0p..hot10p, and exp from
        // hot8exp..hot10exp only for cells 8..10. None of its paint cells sets a description, so
        // TextOpicanie stays empty for cells 0..7 in both languages.
        if (CarSelect.carnumber == 2)
        {
            if (current == 0)
            {
                price = hot0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            if (current == 1)
            {
                price = hot1p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Пламя";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Flame";
                }
            }
            if (current == 2)
            {
                price = hot2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Черная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Black";
                }
            }
            if (current == 3)
            {
                price = hot3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Полосы";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Stripes";
                }
            }
            if (current == 4)
            {
                price = hot4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Разбитая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Crashed";
                }
            }
            if (current == 5)
            {
                price = hot5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Спортивная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Sports";
                }
            }
            if (current == 6)
            {
                price = hot6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Американская";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "American";
                }
            }
            if (current == 7)
            {
                price = hot7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Последний заезд";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "last ride";
                }
            }
            // Upgrade cells of car 2 start here. In order, they share indices with the slot tests
            // on HotNitro, HotMinigun and HotSport, whose value 2 hides slots 8..10.
            if (current == 8)//слот8
            {
                price = hot8p;
                exp = hot8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Подвижность во время способности +40%";
                    TextName.GetComponent<Text>().text = "Нитро";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Mobility during ability +40%";
                    TextName.GetComponent<Text>().text = "Nitro";
                }
            }
            if (current == 9)//слот9
            {
                price = hot9p;
                exp = hot9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Скорострельность +15%";
                    TextName.GetComponent<Text>().text = "Улучшеный пулемет";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Rate of fire +15%";
                    TextName.GetComponent<Text>().text = "Improved machine gun";
                }
            }
            if (current == 10)//слот10
            {
                price = hot10p;
                exp = hot10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Повышенная маневренность";
                    TextName.GetComponent<Text>().text = "Спортивный обвес";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Improved control";
                    TextName.GetComponent<Text>().text = "Sport kit";
                }
            }
        }
        // Car 3 uses arm0p..arm10p for price and arm8exp..arm10exp for the upgrade cells. Like
        // cars 1 and 2, it has no cell 11 branch, so current 11 leaves price and exp unchanged and
        // the texts empty.
        if (CarSelect.carnumber == 3)
        {
            if (current == 0)
            {
                price = arm0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            if (current == 1)
            {
                price = arm1p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Шлифованный";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Grinded";
                }
            }
            if (current == 2)
            {
                price = arm2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Кости";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Bones";
                }
            }
            if (current == 3)
            {
                price = arm3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Тропический камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Tropical camouflage";
                }
            }
            if (current == 4)
            {
                price = arm4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Пустынный камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Desert camouflage";
                }
            }
            if (current == 5)
            {
                price = arm5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Зимний камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Winter camouflage";
                }
            }
            if (current == 6)
            {
                price = arm6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Броневик";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Armored car";
                }
            }
            if (current == 7)
            {
                price = arm7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Яркий окрас";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Bright color";
                }
            }
            // Cell 8 of car 3 pairs by index with slot8, which tests ArmArmor. Its texts describe
            // a damage reduction together with a mass increase.
            if (current == 8)//слот8
            {
                price = arm8p;
                exp = arm8exp;
                if (rus == 1)
                {
                    // The \n inside the string makes the Text component render the description on
                    // two lines. The spaces around it are kept in the output.
                    TextOpicanie.GetComponent<Text>().text = "Урон от взрывов и пуль -25% \n Масса +10%";
                    TextName.GetComponent<Text>().text = "Броня";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Explosions and bullets damage -25% \n Mass +10%";
                    TextName.GetComponent<Text>().text = "Armor";
                }
            }
            if (current == 9)//слот9
            {
                price = arm9p;
                exp = arm9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Урон наносимый при таране +15%";
                    TextName.GetComponent<Text>().text = "Тяжелый обвес";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Damage caused at collisions +15%";
                    TextName.GetComponent<Text>().text = "Heavy kit";
                }
            }
            // Cell 10 of car 3 takes arm10p and arm10exp. Its name is also used for cell 11 of car
            // 5.
            if (current == 10)//слот10
            {
                price = arm10p;
                exp = arm10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Оповещение о бонусах";
                    TextName.GetComponent<Text>().text = "Радар";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Bonus alert";
                    TextName.GetComponent<Text>().text = "Radar";
                }
            }
        }
        // Car 4 reads bug0p..bug10p and bug8exp..bug10exp. Unlike the other cars, cell 0 is not
        // named Standard but gets its own paint name.
        if (CarSelect.carnumber == 4)
        {
            if (current == 0)
            {
                price = bug0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Краш тест";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Crash test";
                }
            }
            if (current == 1)
            {
                price = bug1p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Прототип";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Prototype";
                }
            }
            if (current == 2)
            {
                price = bug2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Гоночная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Racing";
                }
            }
            if (current == 3)
            {
                price = bug3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Красная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Red";
                }
            }
            if (current == 4)
            {
                price = bug4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Пустынный камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Desert camouflage";
                }
            }
            if (current == 5)
            {
                price = bug5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Спортивная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Sports";
                }
            }
            if (current == 6)
            {
                price = bug6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Маскировочная сеть";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Scrim";
                }
            }
            if (current == 7)
            {
                price = bug7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Экстремальная зимняя";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Extreme winter";
                }
            }
            // Upgrade cells of car 4 line up by index with the slot tests on BugMiniLenta,
            // BugMaxLenta and BugAngle. The description of cell 8 uses \n to split it into two
            // lines.
            if (current == 8)//слот8
            {
                price = bug8p;
                exp = bug8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Скорострельная турель\n+ замедление времени";
                    TextName.GetComponent<Text>().text = "Турель-истребитель";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Rapid-fire turret\n+ slow mo";
                    TextName.GetComponent<Text>().text = "Turret-fighter";
                }
            }
            if (current == 9)//слот9
            {
                price = bug9p;
                exp = bug9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Турель ведет прицельный огонь по бочкам";
                    TextName.GetComponent<Text>().text = "Турель-подрывник";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Turret is aimed fire on the barrels";
                    TextName.GetComponent<Text>().text = "Turret-exploder";
                }
            }
            if (current == 10)//слот10
            {
                price = bug10p;
                exp = bug10exp;
                if (rus == 1)
                {
                    // Two-line description. Only the Russian text and the English text after the
                    // \n mention the lower rate of fire, and both lines are shown together.
                    TextOpicanie.GetComponent<Text>().text = "Ведение огня в диапазоне 20 градусов \n Скорострельность -10%";
                    TextName.GetComponent<Text>().text = "Угол обстрела";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Firing in the range of 20 degrees \n Rate of fire -10%";
                    TextName.GetComponent<Text>().text = "Angle of fire";
                }
            }
        }
        // Car 5 is the first car with a cell 11 branch, so its prices run kraz0p..kraz11p and its
        // exp fields kraz8exp..kraz11exp. This matches slot11, whose test includes car 5 through
        // KrazBlade.
        if (CarSelect.carnumber == 5)
        {
            if (current == 0)
            {
                price = kraz0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            if (current == 1)
            {
                price = kraz1p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Простой камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Simple camouflage";
                }
            }
            if (current == 2)
            {
                price = kraz2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Степной камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Steppe camouflage";
                }
            }
            if (current == 3)
            {
                price = kraz3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Зимний камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Winter camouflage";
                }
            }
            if (current == 4)
            {
                price = kraz4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Пустынный камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Desert camouflage";
                }
            }
            if (current == 5)
            {
                price = kraz5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Красный";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Red";
                }
            }
            if (current == 6)
            {
                price = kraz6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Аварийка";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Emergency";
                }
            }
            if (current == 7)
            {
                price = kraz7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Контейнеровоз";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Container truck";
                }
            }
            // Cells 8..10 of car 5 correspond in index to the slot tests on KrazRepair, KrazEngine
            // and KrazLaser.
            if (current == 8)//слот8
            {
                price = kraz8p;
                exp = kraz8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Ящики ремонта прибавляют 30 хп";
                    TextName.GetComponent<Text>().text = "Ремкомплект";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Repair boxes add 30 hp";
                    TextName.GetComponent<Text>().text = "Repair kit";
                }
            }
            if (current == 9)//слот9
            {
                price = kraz9p;
                exp = kraz9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Повышенная скорость и маневренность";
                    TextName.GetComponent<Text>().text = "Мощный двигатель";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Increased speed and control";
                    TextName.GetComponent<Text>().text = "Powerful engine";
                }
            }
            if (current == 10)//слот10
            {
                price = kraz10p;
                exp = kraz10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Упрощает стрельбу из пушки";
                    TextName.GetComponent<Text>().text = "Лазерный прицел";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Simplifies shooting from a cannon";
                    TextName.GetComponent<Text>().text = "laser sight";
                }
            }
            // Cell 11 of car 5 sets price and exp from kraz11p and kraz11exp and sets a name, but
            // leaves TextOpicanie empty in both languages.
            if (current == 11)//слот11
            {
                price = kraz11p;
                exp = kraz11exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Радар";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Radar";
                }
            }
        }
        // Car 7 runs cells 0..11 with horn…p prices and horn8exp..horn11exp. Car 6 sits between
        // cars 5 and 7 in the slot section, but no block in this section tests carnumber 6. For
        // car 6 the texts stay cleared and price and exp keep their earlier values.
        if (CarSelect.carnumber == 7)
        {
            if (current == 0)
            {
                price = horn0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            if (current == 1)
            {
                price = horn1p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Череп";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Skull";
                }
            }
            if (current == 2)
            {
                price = horn2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Camouflage";
                }
            }
            if (current == 3)
            {
                price = horn3p;
                exp = 0f;
                if (rus == 1)
                {
                    // For cells 3, 5 and 6 of car 7, the Russian branch fills TextOpicanie while
                    // the English branch sets it to empty, so the description shown depends on
                    // rus.
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Красная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Red";
                }
            }
            if (current == 4)
            {
                price = horn4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Боевая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Combat";
                }
            }
            if (current == 5)
            {
                price = horn5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Синяя";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Blue";
                }
            }
            if (current == 6)
            {
                price = horn6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Спортивная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Sport";
                }
            }
            if (current == 7)
            {
                price = horn7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Классическая зеленая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Classic green";
                }
            }
            // Upgrade cells of car 7 correspond by index to the slot tests on HornThorns,
            // HornNozzle, HornDoorguns and HornRegen. Each sets a name and a description in both
            // languages.
            if (current == 8)//слот8
            {
                price = horn8p;
                exp = horn8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "наносят высокий урон в ближнем бою";
                    TextName.GetComponent<Text>().text = "Колесные пилы";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "deals high damage in melee";
                    TextName.GetComponent<Text>().text = "Wheel saws";
                }
            }
            if (current == 9)//слот9
            {
                price = horn9p;
                exp = horn9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "увеличивает дальность огнемета";
                    TextName.GetComponent<Text>().text = "Сопло огнемета";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "increase flamethrower range";
                    TextName.GetComponent<Text>().text = "Flamethrower nozzle";
                }
            }
            if (current == 10)//слот10
            {
                price = horn10p;
                exp = horn10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "два боковых пулемета, расходуют боезапас";
                    TextName.GetComponent<Text>().text = "Дверные пулеметы";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "two side-guns, consume ammo";
                    TextName.GetComponent<Text>().text = "Door guns";
                }
            }
            // Cell 11 of car 7 takes price from horn11p and exp from horn11exp. slot11 hides it
            // when HornRegen is 2.
            if (current == 11)//слот11
            {
                price = horn11p;
                exp = horn11exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "восстанавливает ХП, потерянные в ближнем бою";
                    TextName.GetComponent<Text>().text = "Восстановление кузова";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "recovers HP lost in melee";
                    TextName.GetComponent<Text>().text = "Body recovery";
                }
            }
        }
        // Car 8 covers cells 0..11 with rod…p prices and rod8exp..rod11exp. Its upgrade cells
        // match by index the slot tests on RodDragon, RodHeatAccumulator, RodRadiator and
        // RodBumper.
        if (CarSelect.carnumber == 8)
        {
            if (current == 0)
            {
                price = rod0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            if (current == 1)
            {
                price = rod1p;
                exp = 0f;
                if (rus == 1)
                {
                    // Cells 1..7 of car 8 all give a Russian description, while their English
                    // branches leave TextOpicanie empty.
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Оранжевая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Orange";
                }
            }
            if (current == 2)
            {
                price = rod2p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Зеленая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Green";
                }
            }
            if (current == 3)
            {
                price = rod3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Черная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Black";
                }
            }
            if (current == 4)
            {
                price = rod4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Серебряная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Silver";
                }
            }
            if (current == 5)
            {
                price = rod5p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Camouflage";
                }
            }
            if (current == 6)
            {
                price = rod6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Синяя";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Blue";
                }
            }
            if (current == 7)
            {
                price = rod7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Красная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Red";
                }
            }
            // First upgrade cell of car 8. exp switches from 0 to rod8exp here, as in the other
            // cars' cell 8.
            if (current == 8)//слот8
            {
                price = rod8p;
                exp = rod8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "выстрелы наносят дополнительный урон огнем вблизи";
                    TextName.GetComponent<Text>().text = "Патроны Дыхание дракона";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "shots deal extra fire damage near";
                    TextName.GetComponent<Text>().text = "Dragon breath ammo";
                }
            }
            if (current == 9)//слот9
            {
                price = rod9p;
                exp = rod9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "использование огнеметов перезаряжает вторую способность";
                    TextName.GetComponent<Text>().text = "Теплоаккумулятор";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "using flamethrowers reloads second ability";
                    TextName.GetComponent<Text>().text = "Heat accumulator";
                }
            }
            if (current == 10)//слот10
            {
                price = rod10p;
                exp = rod10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "-20% время перезарядки огнеметов";
                    TextName.GetComponent<Text>().text = "Радиатор";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "-20% recharge time of flamethrowers";
                    TextName.GetComponent<Text>().text = "Radiator";
                }
            }
            // Cell 11 of car 8: price rod11p and exp rod11exp. The description text in both
            // languages gives a 50% figure.
            if (current == 11)//слот11
            {
                price = rod11p;
                exp = rod11exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "-50% урона от лобовых столкновений";
                    TextName.GetComponent<Text>().text = "Усиленный бампер";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "-50% damage from head-on collisions";
                    TextName.GetComponent<Text>().text = "Strengthened bumper";
                }
            }
        }
        // Car 13 is the highest car number handled, and it covers cells 0..11 with col…p prices
        // and col8exp..col11exp. Unlike most cars, several of its paint cells (1, 2 and 4) carry
        // descriptions in both languages.
        if (CarSelect.carnumber == 13)//инкассатор
        {
            if (current == 0)
            {
                price = col0p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Стандартная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Standard";
                }
            }
            if (current == 1)
            {
                price = col1p;
                exp = 0f;
                if (rus == 1)
                {
                    // Paint cell 1 of car 13 has a description in both languages, so TextOpicanie
                    // is not empty for it whatever rus is.
                    TextOpicanie.GetComponent<Text>().text = "стрельба основными пулями во время способности";
                    TextName.GetComponent<Text>().text = "Инкассатор v2";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "shooting main bullets during ability";
                    TextName.GetComponent<Text>().text = "Collector v2";
                }
            }
            if (current == 2)
            {
                price = col2p;
                exp = 0f;
                if (rus == 1)
                {
                    // In cell 2 the Russian and English names are different words rather than the
                    // same name in two languages.
                    TextOpicanie.GetComponent<Text>().text = "заменяет основное орудие на дробовик";
                    TextName.GetComponent<Text>().text = "Маршрутка";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "main weapon - shotgun";
                    TextName.GetComponent<Text>().text = "Taxi";
                }
            }
            if (current == 3)
            {
                price = col3p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Тюнингованная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Tuned";
                }
            }
            if (current == 4)
            {
                price = col4p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "с удобным лазерным прицелом";
                    TextName.GetComponent<Text>().text = "Камуфляж";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "with a convenient laser sight";
                    TextName.GetComponent<Text>().text = "Camouflage";
                }
            }
            if (current == 5)
            {
                price = col5p;
                exp = 0f;
                if (rus == 1)
                {
                    // For cells 5 and 6 of car 13, only the Russian branch sets a description.
                    // English readers see an empty TextOpicanie.
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Зеленая";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Green";
                }
            }
            if (current == 6)
            {
                price = col6p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "(будет доработана позже)";
                    TextName.GetComponent<Text>().text = "Красная";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Red";
                }
            }
            if (current == 7)
            {
                price = col7p;
                exp = 0f;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Почтовый автомобиль";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = "Postal car";
                }
            }
            // Upgrade cells of car 13 line up by index with the slot tests on ColSafe, ColArmor,
            // ColLoopholes and ColTargeting. Cell 8's description states a reward increase
            // together with a 10% ammunition cut.
            if (current == 8)//слот8
            {
                price = col8p;
                exp = col8exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Удваивает деньги за уничтоженных противников, боекомплект -10%";
                    TextName.GetComponent<Text>().text = "Сейф";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Doubles the money received for destroyed enemies, ammunition -10%";
                    TextName.GetComponent<Text>().text = "Safe";
                }
            }
            // Cell 9 of car 13 uses the same two strings as cell 8 of car 3, including the \n line
            // break.
            if (current == 9)//слот9
            {
                price = col9p;
                exp = col9exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Урон от взрывов и пуль -25% \n Масса +10%";
                    TextName.GetComponent<Text>().text = "Броня";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Explosions and bullets damage -25% \n Mass +10%";
                    TextName.GetComponent<Text>().text = "Armor";
                }
            }
            // Cell 10 takes col10p and col10exp. Its description names two rear machine guns.
            if (current == 10)//слот10
            {
                price = col10p;
                exp = col10exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = "Два пулемета сзади";
                    TextName.GetComponent<Text>().text = "Бойницы";
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = "Two machine guns behind";
                    TextName.GetComponent<Text>().text = "Loopholes";
                }
            }
            // Cell 11 of car 13 still sets price and exp from col11p and col11exp, but it writes
            // empty strings to both texts in either language. The screen therefore shows no name
            // or description for this cell.
            if (current == 11)//слот11
            {
                price = col11p;
                exp = col11exp;
                if (rus == 1)
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = string.Empty;
                }
                else
                {
                    TextOpicanie.GetComponent<Text>().text = string.Empty;
                    TextName.GetComponent<Text>().text = string.Empty;
                }
            }
        }
    }}
