/*
 * Draws one cell of a character grid and, while the shared Add1 or Add2 flag is set, cycles it
 * through alternate forms. Start and any language change call UpdateChar, which finds the cell's
 * row and column from its local position, picks a number (1 to 46 via column plus five times row,
 * or a fixed one), loads the matching hirahana_ or katakana_0 texture, and for number 1 also
 * resets four choice sprites. FixedUpdate then counts ticks to step the number into alternates and
 * back through back_to_ori_no, redrawing after each step, and tints the cell green or white from
 * game_class.ButtonAvail. temp_no and temp_string carry the current form between ticks.
 */
using UnityEngine;
using System;

[Serializable]
public class menu_button_char : MonoBehaviour {

	/// <summary>
	/// Language last applied to the sprite; FixedUpdate compares it with game_class.LanguageType
	/// each tick and redraws through UpdateChar when they differ.
	/// </summary>
	public int temp_language_type;
	/// <summary>
	/// Counts FixedUpdate ticks while Add1 or Add2 is set; ticks 100, 150, 200 and 300 can trigger
	/// form changes, and 300 wraps it back to 0.
	/// </summary>
	public int temp_timer;
	/// <summary>
	/// Current number of the cell: a base number 1..46 from the grid position, 0 for a blank cell,
	/// or an alternate 47..69 while cycling. It names the texture and is the key back_to_ori_no
	/// reverses.
	/// </summary>
	public int temp_no;
	/// <summary>
	/// Tag appended to the texture name; "a" or "b" separates the two sources of 53 and 54 (12/13
	/// versus 17/18), and empty means no tag.
	/// </summary>
	public string temp_string;
	/// <summary>
	/// Field defaults; Start overwrites temp_language_type with the current language before the
	/// first draw.
	/// </summary>
	public menu_button_char(){
		temp_language_type = 1;
		temp_string = string.Empty;
	}
	/// <summary>
	/// Records the language now in use so FixedUpdate does not redraw straight away, then draws the
	/// base form.
	/// </summary>
	public virtual void  Start (){
		temp_language_type = game_class.LanguageType;
		UpdateChar ();
	}
	/// <summary>
	/// Rebuilds the cell from its position alone. temp_string and temp_timer are cleared, so any
	/// alternate form in progress is dropped and cycling restarts from tick 0. Position is read
	/// through rigidbody2D.transform, so the object needs a Rigidbody2D.
	/// </summary>
	public virtual void  UpdateChar (){
		int c=0;
		float d=34f;
		temp_string = string.Empty;
		temp_timer = 0;
		if(game_class.LanguageType == 1){
		// d walks 34, 27, ... down to -36 in steps of 7, giving row centres y = 3.4 down to -3.6
		// for c = 0..10; c rises on every pass, matched or not, so it equals the row index when
		// the match occurs.
		for(d=34;d>=-36;d-=7){
		// A row matches when y lies within 0.3 of d/10; rows are 0.7 apart, so at most one row
		// matches. Example: y = 1.3 matches d = 13 on the fourth pass, so c = 3.
		if(!(gameObject.rigidbody2D.transform.localPosition.y < d/10-0.3f)){
		if(!(gameObject.rigidbody2D.transform.localPosition.y > d/10+0.3f)){
		// Columns are told apart by exact float equality with these literals, so x must be exactly
		// -1.3, -0.6, 0.1, 0.8 or 1.5 or the cell is left undrawn. This first column runs one row
		// deeper than the others.
		if( gameObject.rigidbody2D.transform.localPosition.x == -1.3f ){
			// Rows 0..7 give 1 + 5c, e.g. row 3 gives 16; rows 8, 9 and 10 hold the fixed numbers
			// 39, 44 and 46.
			if(c <= 7){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + (1+c*5)), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 1 + c*5;
				// The cell holding number 1 also resets choice_b, choice_c, choice_d and choice_f
				// to their base sound sprites, undoing alternates FixedUpdate may have set; these
				// four objects must exist in the scene.
				if(temp_no == 1){
					((SpriteRenderer)(object)GameObject.Find("choice_b").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_6"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
					((SpriteRenderer)(object)GameObject.Find("choice_c").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_11"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
					((SpriteRenderer)(object)GameObject.Find("choice_d").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_16"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
					((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_26"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				}
			}
			if(c == 8){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_39"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 39;
			}
			if(c == 9){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_44"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 44;
			}
			if(c == 10){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_46"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 46;
			}
		}
		// Second column: 2 + 5c for rows 0..6 and 40 on row 8; rows 7, 9 and 10 show the blank
		// texture with number 0, and the colour pass in FixedUpdate leaves those cells alone.
		if( gameObject.rigidbody2D.transform.localPosition.x == -0.6f ){
			if(c <= 6){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + (2+c*5)), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 2 + c*5;
			}
			if(c == 7){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
			if(c == 8){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_40"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 40;
			}
			if(c == 9){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
			if(c == 10){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
		}
		// Third column: 3 + 5c for rows 0..6, then 37 and 41 on rows 7 and 8, blanks on rows 9 and
		// 10.
		if( gameObject.rigidbody2D.transform.localPosition.x == 0.1f ){
			if(c <= 6){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + (3+c*5)), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 3 + c*5;
			}
			if(c == 7){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_37"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 37;
			}
			if(c == 8){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_41"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 41;
			}
			if(c == 9){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
			if(c == 10){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
		}
		// Fourth column: 4 + 5c for rows 0..6, 42 on row 8, blanks on rows 7, 9 and 10.
		if( gameObject.rigidbody2D.transform.localPosition.x == 0.8f ){
			if(c <= 6){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + (4+c*5)), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 4 + c*5;
			}
			if(c == 7){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
			if(c == 8){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_42"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 42;
			}
			if(c == 9){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
			if(c == 10){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
		}
		// Fifth column: 5 + 5c for rows 0..6, then 38, 43 and 45 on rows 7 to 9 and a blank on row
		// 10. Example: row 6 gives 35.
		if( gameObject.rigidbody2D.transform.localPosition.x == 1.5f ){
			if(c <= 6){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + (5+c*5)), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 5 + c*5;
			}
			if(c == 7){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_38"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 38;
			}
			if(c == 8){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_43"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 43;
			}
			if(c == 9){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_45"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 45;
			}
			if(c == 10){
				((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				temp_no = 0;
			}
		}
		}}
		c++;
		}
		}
		else{
		// Same grid and numbers for any other language value, loading katakana_0 followed by the
		// number and cutting a 192 by 300 rect; blank cells still use hirahana_none. Example:
		// number 36 gives katakana_036.
		for(d=34;d>=-36;d-=7){
		if(!(gameObject.rigidbody2D.transform.localPosition.y < d/10-0.3f)){
		if(!(gameObject.rigidbody2D.transform.localPosition.y > d/10+0.3f)){
		if( gameObject.rigidbody2D.transform.localPosition.x == -1.3f ){
			if(c <= 7){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + (1+c*5)), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 1 + c*5;
					// Same reset of the four choice sprites as in the first-language branch.
					if(temp_no == 1){
						((SpriteRenderer)(object)GameObject.Find("choice_b").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_6"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						((SpriteRenderer)(object)GameObject.Find("choice_c").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_11"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						((SpriteRenderer)(object)GameObject.Find("choice_d").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_16"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_26"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
					}
			}
			if(c == 8){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_039"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 39;
			}
			if(c == 9){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_044"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 44;
			}
			if(c == 10){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_046"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 46;
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == -0.6f ){
			if(c <= 6){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + (2+c*5)), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 2 + c*5;
			}
			if(c == 7){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
			if(c == 8){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_040"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 40;
			}
			if(c == 9){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
			if(c == 10){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == 0.1f ){
			if(c <= 6){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + (3+c*5)), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 3 + c*5;
			}
			if(c == 7){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_037"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 37;
			}
			if(c == 8){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_041"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 41;
			}
			if(c == 9){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
			if(c == 10){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == 0.8f ){
			if(c <= 6){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + (4+c*5)), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 4 + c*5;
			}
			if(c == 7){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
			if(c == 8){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_042"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 42;
			}
			if(c == 9){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
			if(c == 10){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == 1.5f ){
			if(c <= 6){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + (5+c*5)), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 5 + c*5;
			}
			if(c == 7){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_038"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 38;
			}
			if(c == 8){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_043"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 43;
			}
			if(c == 9){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_045"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 45;
			}
			if(c == 10){
					((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_none"), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
					temp_no = 0;
			}
		}
		}}
		c++;}}
	}
	/// <summary>
	/// Reverses one step of FixedUpdate's cycling, mapping an alternate number back to its base and
	/// restoring any choice sprite the forward step changed. Numbers with no branch here, including
	/// 46 and every base number, are left as they are.
	/// </summary>
	public virtual void  back_to_ori_no (){
		// 47..56 came from 6..15 by +41, for example 52 - 41 = 11, but a 53 or 54 tagged "b"
		// came from 17 or 18 and is left to the branches below.
		if(temp_no >= 47 && temp_no <= 56 && temp_string != "b"){
			// 47 and 52 are the only numbers in this range whose forward step swapped a choice
			// sprite, so only they restore one.
			if(temp_no == 47)((SpriteRenderer)(object)GameObject.Find("choice_b").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_6"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
			if(temp_no == 52)((SpriteRenderer)(object)GameObject.Find("choice_c").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_11"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
			temp_no -= 41;
			// Clears the "a" tag that 53 and 54 carry when they came from 12 and 13.
			temp_string = string.Empty;
		}
		else if(temp_no == 57){
			// 57 is the only alternate of 16, and its forward step swapped choice_d.
			temp_no = 16;
			((SpriteRenderer)(object)GameObject.Find("choice_d").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_16"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
		}
		else if(temp_no == 53){
			// Only a b-tagged 53 or 54 gets here; the tag is cleared so the base texture name has
			// no suffix.
			temp_no = 17;
			temp_string = string.Empty;
		}
		else if(temp_no == 54){
			temp_no = 18;
			temp_string = string.Empty;
		}
		else if(temp_no == 58)temp_no = 19;
		else if(temp_no == 59)temp_no = 20;
		else if(temp_no >= 60 && temp_no <= 64){
			// 60..64 are 26..30 moved by +34 on the Add1 step, e.g. 62 - 34 = 28.
			if(temp_no == 60)((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_26"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
			temp_no -= 34;
		}
		else if(temp_no >= 65 && temp_no <= 69){
			if(temp_no == 65)((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_26"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
			// 65..69 are 26..30 moved by +39, either directly on the Add2 step or via 60..64 plus
			// 5; either way subtracting 39 returns the base, e.g. 67 - 39 = 28.
			temp_no -= 39;
		}
	}
	/// <summary>
	/// Redraws on language change, advances the alternate-form timer while either add flag is set,
	/// restores the base form once both flags clear, and finally tints the cell from its base
	/// number's availability.
	/// </summary>
	public virtual void  FixedUpdate (){
		int c = 0;
		// Switching language reruns UpdateChar, which also drops any alternate form and restarts
		// the timer.
		if(temp_language_type != game_class.LanguageType){
			temp_language_type = game_class.LanguageType;
			UpdateChar();
		}
		// One 300-tick cycle: with both flags, tick 100 steps base to first alternate, tick 200
		// steps 26..30 or 60..64 to 65..69, tick 300 restores base. With Add1 only: forward at
		// 100, back at 300. With Add2 only: 26..30 to 65..69 at 150, back at 300.
		if(game_class.Add1 || game_class.Add2){
			temp_timer++;
			// True at tick 100 when Add1 is set, or at tick 300 under either flag. Example: Add2
			// alone reaching tick 100 fails here and falls to the Add2 test below.
			if(temp_timer >= 100 &&( (game_class.Add1 && temp_timer == 100) || (temp_timer == 300) )){
				// Wraps before the step so the next cycle counts from 1 again; the restored form
				// is still drawn below on this same tick.
				if(temp_timer == 300)temp_timer = 0;
				// Any number of 46 or above is treated as an alternate and sent back; this is how
				// tick 300 ends each cycle. 46 itself lands here too, but back_to_ori_no leaves it
				// unchanged, so that cell never cycles.
				if(temp_no >= 46){
					back_to_ori_no ();
				}
				else if(( game_class.Add1 && temp_timer == 100 ) || ( game_class.Add1 && !game_class.Add2 && temp_timer == 150)){
					// 6..15 move by +41 to 47..56; only 47 and 52 also swap a choice sprite.
					if(temp_no >= 6 && temp_no <= 15){
						temp_no += 41;
						if(temp_no == 47)((SpriteRenderer)(object)GameObject.Find("choice_b").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_47"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						if(temp_no == 52)((SpriteRenderer)(object)GameObject.Find("choice_c").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_52"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						// 12 and 13 become 53 and 54 tagged "a", so back_to_ori_no subtracts 41
						// instead of taking the 17/18 path; the tag is only set when none is
						// present.
						if(temp_no == 53 || temp_no == 54)if(temp_string == string.Empty)temp_string = "a";
					}
					else if(temp_no == 16){
						((SpriteRenderer)(object)GameObject.Find("choice_d").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_57"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						// 16 has its own alternate 57 and swaps choice_d.
						temp_no = 57;
					}
					else if(temp_no == 17){
						// 17 and 18 land on the same numbers as 12 and 13 but are tagged "b", e.g.
						// 17 becomes 53 with temp_string "b".
						temp_no = 53;
						if(temp_string == string.Empty)temp_string = "b";
					}
					else if(temp_no == 18){
						temp_no = 54;
						if(temp_string == string.Empty)temp_string = "b";
					}
					else if(temp_no == 19)temp_no = 58;
					else if(temp_no == 20)temp_no = 59;
					else if(temp_no >= 26 && temp_no <= 30){
						// 26..30 move by +34 to 60..64, e.g. 28 becomes 62; 26 also swaps
						// choice_f.
						if(temp_no == 26)((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_60"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
						temp_no += 34;
					}
				}
				// The first else binds to the inner if and the second to the outer one, so the
				// first language uses a 192 by 300 rect for 47 and above and 300 by 300 below,
				// while the other language always uses 192 by 300. The name is prefix, number,
				// then tag, e.g. 53 tagged "b" ends in 53b.
				if(game_class.LanguageType == 1) if(temp_no >= 47)((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + temp_no+temp_string), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));else ((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + temp_no+temp_string), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				   else ((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + temp_no+temp_string), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
			}
			else if((game_class.Add2 && temp_timer == 200) || ( game_class.Add2 && !game_class.Add1 && temp_timer == 150)){
				// Second step under Add2: 26..30 jump by +39 straight to 65..69, as happens when
				// Add1 is off.
				if(temp_no >= 26 && temp_no <= 30){
					if(temp_no == 26)((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_65"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
					temp_no += 39;
				}
				// 60..64, reached at tick 100 under Add1, move on by +5 to the same 65..69. The
				// two ifs run in order, so a number just moved into 65..69 is not moved again.
				if(temp_no >= 60 && temp_no <= 64){
					if(temp_no == 60)((SpriteRenderer)(object)GameObject.Find("choice_f").GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("sound_65"), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
					temp_no += 5;
				}
				// Same redraw as above, now for the number after the Add2 step.
				if(game_class.LanguageType == 1) if(temp_no >= 47)((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + temp_no+temp_string), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));else ((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + temp_no+temp_string), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				   else ((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + temp_no+temp_string), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
			}
		}
		else if(temp_timer != 0){
			// When both flags go off mid-cycle, the cell is taken back to its base form and
			// redrawn once. The timer restarts from 0 when cycling resumes.
			back_to_ori_no ();
			// Zeroing the timer makes this branch run only once after both flags drop.
			temp_timer = 0;
			if(game_class.LanguageType == 1) if(temp_no >= 47)((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + temp_no+temp_string), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));else ((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("hirahana_" + temp_no+temp_string), new Rect(0,0,300,300), new Vector2(0.5f,0.5f));
				   else ((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)(object)Resources.Load("katakana_0" + temp_no+temp_string), new Rect(0,0,192,300), new Vector2(0.5f,0.5f));
		}
		// Colour pass over the same row scan as UpdateChar. It indexes ButtonAvail by the base
		// number taken from position, not by temp_no, so an alternate shows its base's
		// availability: green when true, white otherwise.
		for(float d=34;d>=-36;d-=7){
		if(!(gameObject.rigidbody2D.transform.localPosition.y < d/10-0.3f)){
		if(!(gameObject.rigidbody2D.transform.localPosition.y > d/10+0.3f)){
		if( gameObject.rigidbody2D.transform.localPosition.x == -1.3f ){
			// First column reads indexes 1 + 5c for rows 0..7 and 39, 44, 46 below, so ButtonAvail
			// needs at least 47 entries.
			if(c <= 7)if(game_class.ButtonAvail[1 + c*5])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 8)if(game_class.ButtonAvail[39])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 9)if(game_class.ButtonAvail[44])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 10)if(game_class.ButtonAvail[46])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == -0.6f ){
			if(c <= 6)if(game_class.ButtonAvail[2 + c*5])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			// Blank cells are skipped and keep whatever colour they already had.
			if(c == 7){
			}
			if(c == 8)if(game_class.ButtonAvail[40])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 9){
			}
			if(c == 10){
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == 0.1f ){
			if(c <= 6)if(game_class.ButtonAvail[3 + c*5])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 7)if(game_class.ButtonAvail[37])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 8)if(game_class.ButtonAvail[41])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 9){
			}
			if(c == 10){
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == 0.8f ){
			if(c <= 6)if(game_class.ButtonAvail[4 + c*5])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 7){
			}
			if(c == 8)if(game_class.ButtonAvail[42])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 9){
			}
			if(c == 10){
			}
		}
		if( gameObject.rigidbody2D.transform.localPosition.x == 1.5f ){
			if(c <= 6)if(game_class.ButtonAvail[5 + c*5])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 7)if(game_class.ButtonAvail[38])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 8)if(game_class.ButtonAvail[43])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 9)if(game_class.ButtonAvail[45])((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.green;else((SpriteRenderer)(object)gameObject.GetComponent(typeof(SpriteRenderer))).color = Color.white;
			if(c == 10){
			}
		}
		}}
		// c advances on every row pass, as in UpdateChar, so it stays the row index.
		c++;
		}
	}
	/// <summary>
	/// Empty; nothing in this file calls it.
	/// </summary>
	public virtual void  Main (){
	}
}
