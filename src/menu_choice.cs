/*
 * Toggles shared selection flags in game_class when a choice object is clicked. choice_a to
 * choice_k flip MenuY[1] to MenuY[11], and choice_1 to choice_5 flip MenuX[1] to MenuX[5].
 * game_class.CheckAvail runs once on start and again after every click.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class menu_choice : MonoBehaviour
{
    public virtual void Start()
    {
        game_class.CheckAvail();
    }

    public virtual void OnMouseDown()
    {
        if (gameObject.name == "choice_a") UpdateCharY("a", 1);
        if (gameObject.name == "choice_b") UpdateCharY("b", 2);
        if (gameObject.name == "choice_c") UpdateCharY("c", 3);
        if (gameObject.name == "choice_d") UpdateCharY("d", 4);
        if (gameObject.name == "choice_e") UpdateCharY("e", 5);
        if (gameObject.name == "choice_f") UpdateCharY("f", 6);
        if (gameObject.name == "choice_g") UpdateCharY("g", 7);
        if (gameObject.name == "choice_h") UpdateCharY("h", 8);
        if (gameObject.name == "choice_i") UpdateCharY("i", 9);
        if (gameObject.name == "choice_j") UpdateCharY("j", 10);
        if (gameObject.name == "choice_k") UpdateCharY("k", 11);
        for (int c = 1; c <= 5; c++)
        {
            if (gameObject.name == RuntimeServices.op_Addition("choice_", c))
            {
                if (game_class.MenuX[c])
                {
                    game_class.MenuX[c] = false;
                    continue;
                }

                game_class.MenuX[c] = true;
                continue;
            }
        }

        // Runs after every click, even when the object's name matches none of the choices, so it
        // always sees the flags as already toggled.
        game_class.CheckAvail();
    }

    public virtual void UpdateCharY(string line_char, int line_no)
    {
        if (gameObject.name == RuntimeServices.op_Addition("choice_", line_char))
        {
            // Each click inverts the flag, so two clicks on choice_b leave MenuY[2] as it was.
            if (game_class.MenuY[line_no])
            {
                game_class.MenuY[line_no] = false;
                return;
            }

            game_class.MenuY[line_no] = true;
            return;
        }
    }

    public virtual void Main()
    {
    }
}
