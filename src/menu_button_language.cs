/*
 * Shows and toggles the kana mode stored in game_class.LanguageType. A LanguageType of 1 shows
 * button_hiragana and any other value shows button_katakana, each taken from the 167 by 500
 * lower-left region of its texture.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_button_language : MonoBehaviour
{
    public virtual void Start()
    {
        if (game_class.LanguageType == 1)
            ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                (Texture2D) Resources.Load("button_hiragana"),
                new Rect(0, 0, 167, 500), new Vector2(0.5f, 0.5f));
        else
            ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                (Texture2D) Resources.Load("button_katakana"),
                new Rect(0, 0, 167, 500), new Vector2(0.5f, 0.5f));
    }

    public virtual void OnMouseDown()
    {
        // A click turns 1 into 2 and any other value, 2 included, into 1. The sprite is updated
        // right away because this class has no Update to redraw it.
        if (game_class.LanguageType == 1)
        {
            game_class.LanguageType = 2;
            ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
                (Texture2D) Resources.Load("button_katakana"), new Rect(0, 0, 167, 500),
                new Vector2(0.5f, 0.5f));
            return;
        }

        game_class.LanguageType = 1;
        ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(
            (Texture2D) Resources.Load("button_hiragana"), new Rect(0, 0, 167, 500),
            new Vector2(0.5f, 0.5f));
    }

    public virtual void Main()
    {
    }
}
