/*
 * Keeps each menu button's sprite in step with a shared selection flag in game_class, checked
 * every frame. The object's name picks the flag: menu_button_a to menu_button_k read MenuY[1] to
 * MenuY[11], and menu_button_1 to menu_button_5 read MenuX[1] to MenuX[5]. True shows button_green
 * and false shows button_blank. temp_bool keeps the value last drawn, so the sprite is rebuilt
 * only when the flag changes.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class menu_button_choice : MonoBehaviour
{
    /// <summary>
    /// Starts false, so a button whose flag is still false keeps its scene sprite until the flag
    /// first turns true.
    /// </summary>
    public bool temp_bool;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Letters map to alphabet positions, so menu_button_c reads MenuY[3].
        if (gameObject.name == "menu_button_a") UpdateCharY("a", 1);
        if (gameObject.name == "menu_button_b") UpdateCharY("b", 2);
        if (gameObject.name == "menu_button_c") UpdateCharY("c", 3);
        if (gameObject.name == "menu_button_d") UpdateCharY("d", 4);
        if (gameObject.name == "menu_button_e") UpdateCharY("e", 5);
        if (gameObject.name == "menu_button_f") UpdateCharY("f", 6);
        if (gameObject.name == "menu_button_g") UpdateCharY("g", 7);
        if (gameObject.name == "menu_button_h") UpdateCharY("h", 8);
        if (gameObject.name == "menu_button_i") UpdateCharY("i", 9);
        if (gameObject.name == "menu_button_j") UpdateCharY("j", 10);
        if (gameObject.name == "menu_button_k") UpdateCharY("k", 11);
        for (int c = 1; c <= 5; c++)
        {
            // Builds the names menu_button_1 to menu_button_5 from the prefix and the loop number;
            // at most one pass matches a given object.
            if (gameObject.name == RuntimeServices.op_Addition("menu_button_", c))
            {
                if (game_class.MenuX[c])
                {
                    if (temp_bool != game_class.MenuX[c])
                    {
                        // Recording the new value first means later frames see no change and skip
                        // Resources.Load and Sprite.Create.
                        temp_bool = game_class.MenuX[c];
                        ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite =
                            Sprite.Create((Texture2D) Resources.Load("button_green"),
                                new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
                    }

                    continue;
                }

                if (temp_bool != game_class.MenuX[c])
                {
                    temp_bool = game_class.MenuX[c];
                    ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite =
                        Sprite.Create((Texture2D) Resources.Load("button_blank"),
                            new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
                }

                continue;
            }
        }
    }

    public virtual void UpdateCharY(string line_char, int line_no)
    {
        // Repeats the caller's name test, then applies the same green or blank rule to
        // MenuY[line_no].
        if (gameObject.name == RuntimeServices.op_Addition("menu_button_", line_char))
        {
            if (game_class.MenuY[line_no])
            {
                if (temp_bool != game_class.MenuY[line_no])
                {
                    ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite =
                        Sprite.Create((Texture2D) Resources.Load("button_green"),
                            new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
                    temp_bool = game_class.MenuY[line_no];
                }

                return;
            }

            if (temp_bool != game_class.MenuY[line_no])
            {
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite =
                    Sprite.Create((Texture2D) Resources.Load("button_blank"),
                        new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
                temp_bool = game_class.MenuY[line_no];
            }

            return;
        }
    }

    public virtual void Main()
    {
    }
}
