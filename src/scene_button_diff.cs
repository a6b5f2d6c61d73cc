/*
 * Handles the difficulty and option buttons of a selection screen through shared fields in
 * game_class. Start draws the add1 and add2 toggle buttons from Add1 and Add2. OnMouseDown
 * compares the object's name against each button name in turn, so one script serves every button
 * and only the matching block runs. Difficulty buttons record UserDiff and RemainTime and load
 * scene 2, while the select-all, reset and add buttons change selection flags and then call
 * game_class.CheckAvail.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class scene_button_diff : MonoBehaviour
{
    public virtual void Start()
    {
        // Only the two add buttons have an initial state to show; other buttons keep their scene
        // sprites.
        if (gameObject.name == "menu_button_add1")
        {
            if (game_class.Add1)
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add1_on"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            else
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add1_off"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
        }

        if (gameObject.name == "menu_button_add2")
        {
            if (game_class.Add2)
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add2_on"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            else
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add2_off"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
        }
    }

    public virtual void OnMouseDown()
    {
        // Difficulty presets store UserDiff and RemainTime: easy 1 and 99, mod 2 and 80, hard 3
        // and 50. The method keeps running after Application.LoadLevel, but no later name check
        // matches these names.
        if (gameObject.name == "menu_button_easy")
        {
            game_class.UserDiff = 1;
            game_class.RemainTime = 99;
            Application.LoadLevel(2);
        }

        if (gameObject.name == "menu_button_mod")
        {
            game_class.UserDiff = 2;
            game_class.RemainTime = 80;
            Application.LoadLevel(2);
        }

        if (gameObject.name == "menu_button_hard")
        {
            game_class.UserDiff = 3;
            game_class.RemainTime = 50;
            Application.LoadLevel(2);
        }

        int c = 1;
        if (gameObject.name == "menu_button_all")
        {
            c = 1;
            // Covers MenuY[1] to MenuY[11] and, while c is at most 5, MenuX[1] to MenuX[5]; for
            // example c = 3 sets both MenuY[3] and MenuX[3], while c = 7 sets only MenuY[7].
            for (; c <= 11; c++)
            {
                game_class.MenuY[c] = true;
                if (c <= 5)
                    game_class.MenuX[c] = true;
            }

            // Setting Add1 and Add2 does not redraw their buttons, which update only in Start and
            // on their own clicks. The sprites are therefore set here through GameObject.Find,
            // which needs active objects with those names.
            game_class.Add1 = true;
            game_class.Add2 = true;
            ((SpriteRenderer) GameObject.Find("menu_button_add1").GetComponent(typeof(SpriteRenderer))).sprite =
                Sprite.Create((Texture2D) Resources.Load("button_add1_on"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            ((SpriteRenderer) GameObject.Find("menu_button_add2").GetComponent(typeof(SpriteRenderer))).sprite =
                Sprite.Create((Texture2D) Resources.Load("button_add2_on"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            game_class.CheckAvail();
        }

        if (gameObject.name == "menu_button_reset")
        {
            c = 1;
            // Mirror of select-all: clears the same 11 MenuY and 5 MenuX flags.
            for (; c <= 11; c++)
            {
                game_class.MenuY[c] = false;
                if (c <= 5)
                    game_class.MenuX[c] = false;
            }

            game_class.Add1 = false;
            game_class.Add2 = false;
            ((SpriteRenderer) GameObject.Find("menu_button_add1").GetComponent(typeof(SpriteRenderer))).sprite =
                Sprite.Create((Texture2D) Resources.Load("button_add1_off"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            ((SpriteRenderer) GameObject.Find("menu_button_add2").GetComponent(typeof(SpriteRenderer))).sprite =
                Sprite.Create((Texture2D) Resources.Load("button_add2_off"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            game_class.CheckAvail();
        }

        if (gameObject.name == "menu_button_add1")
        {
            // Flips Add1 and shows the matching on or off sprite on this object, then lets
            // CheckAvail see the new value.
            if (game_class.Add1)
            {
                game_class.Add1 = false;
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add1_off"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            }
            else
            {
                game_class.Add1 = true;
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add1_on"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            }

            game_class.CheckAvail();
        }

        if (gameObject.name == "menu_button_add2")
        {
            if (game_class.Add2)
            {
                game_class.Add2 = false;
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add2_off"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            }
            else
            {
                game_class.Add2 = true;
                ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                    (Texture2D) Resources.Load("button_add2_on"),
                    new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
            }

            game_class.CheckAvail();
        }
    }

    public virtual void Update()
    {
        // Only the easy button forwards BackButton each frame, so the call is not repeated by
        // every button carrying this script.
        if (gameObject.name == "menu_button_easy")
            game_class.BackButton();
    }

    public virtual void Main()
    {
    }
}
