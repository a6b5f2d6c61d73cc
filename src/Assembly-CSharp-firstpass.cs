/*
 * Runs a timed quiz in which every piece of state lives in static fields of game_class. When
 * game_display_q starts, it resets the score counters, works out from the MenuX, MenuY, Add1 and
 * Add2 flags which answer numbers are allowed (CheckAvail), and draws a question (GenChoice); so
 * those flags must be set before it starts. Each game_hirahana object shows the number held in one
 * ButtonContent slot, and clicking it stores that slot in UserChoice before calling CheckAns.
 * CheckAns either counts the question and draws new choices, or counts a wrong answer.
 * display_text objects draw RemainTime, TotalQuestion and TotalWrong as two "char_" digit sprites,
 * and only the "display_time_0" object counts the clock down.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;
[Serializable]
public class display_text : MonoBehaviour
{
	/// <summary>
	/// Counts FixedUpdate calls on the "display_time_0" object; when it reaches 50, RemainTime
	/// drops by one, which is one second under Unity's default 0.02 s fixed step.
	/// </summary>
	public int temp_timer;
	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		// The units digit comes from integer division: for RemainTime 47, 47/10 is 4 and 47 - 4*10
		// is 7, so the sprite "char_7" is loaded.
		if (this.gameObject.name == "display_time_0")
		{
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("char_", game_class.RemainTime - Mathf.Floor(game_class.RemainTime / 10) * 10)), new Rect(0, 0, 70, 97), new Vector2(0.5f, 0.5f));
			temp_timer++;
			// The counter resets only when a second is actually taken off. After RemainTime hits 0
			// the counter keeps growing and the clock stays at zero.
			if (temp_timer == 50 && game_class.RemainTime > 0)
			{
				game_class.RemainTime--;
				temp_timer = 0;
			}
		}
		// The tens digit is the integer quotient: 47/10 gives 4, so "char_4" is loaded. Values of
		// 100 or more would need a sprite above 9.
		if (this.gameObject.name == "display_time_1")
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("char_", Mathf.Floor(game_class.RemainTime / 10))), new Rect(0, 0, 70, 97), new Vector2(0.5f, 0.5f));
			// TotalQuestion is split into digits the same way as RemainTime: 23 shows "char_3"
			// here and "char_2" on "display_ans_1".
			if (this.gameObject.name == "display_ans_0")
				((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("char_", (game_class.TotalQuestion - Mathf.Floor(game_class.TotalQuestion / 10) * 10))), new Rect(0, 0, 70, 97), new Vector2(0.5f, 0.5f));
			if (this.gameObject.name == "display_ans_1")
				((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("char_", Mathf.Floor((game_class.TotalQuestion / 10)))), new Rect(0, 0, 70, 97), new Vector2(0.5f, 0.5f));
				// TotalWrong uses the same units and tens split, on the "display_wrong_0" and
				// "display_wrong_1" objects.
				if (this.gameObject.name == "display_wrong_0")
					((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("char_", (game_class.TotalWrong - Mathf.Floor(game_class.TotalWrong / 10) * 10))), new Rect(0, 0, 70, 97), new Vector2(0.5f, 0.5f));
				if (this.gameObject.name == "display_wrong_1")
				{
					((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("char_", Mathf.Floor(game_class.TotalWrong / 10))), new Rect(0, 0, 70, 97), new Vector2(0.5f, 0.5f));
				}
	}

	public display_text()
	{
	}
}
/// <summary>
/// Shared game state and rules. MenuX and MenuY select answer numbers, ButtonAvail holds the
/// allowed set, ButtonContent holds the numbers on the choice buttons, and Answer is the correct
/// one.
/// </summary>
public static class game_class
{
	/// <summary>
	/// Slots 1..8 hold the answer number shown on each choice button. 0 means the slot is unused;
	/// CleanChoice clears slots 0..8.
	/// </summary>
	public static int[] ButtonContent = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
	/// <summary>
	/// Slot index of the clicked button, written by game_hirahana.OnMouseDown just before CheckAns
	/// reads it.
	/// </summary>
	public static int UserChoice;
	/// <summary>
	/// The correct answer number, drawn by GenChoice and shown by game_display_q as the sprite
	/// "sound_" plus this number.
	/// </summary>
	public static int Answer;
	public static bool Add1;
	public static bool Add2;
	public static int TotalQuestion;
	public static int TotalWrong;
	/// <summary>
	/// Indexed by answer number; CheckAvail only writes indices 1..70, so the other entries keep
	/// their last value.
	/// </summary>
	public static bool[] ButtonAvail = new bool[106];
	/// <summary>
	/// MenuX[1..5] and MenuY[1..11] are read by CheckAvail; each true entry adds its fixed group of
	/// numbers to ButtonAvail.
	/// </summary>
	public static bool[] MenuX = new bool[6];
	public static bool[] MenuY = new bool[18];
	/// <summary>
	/// Number of true entries in ButtonAvail[1..70]. GenChoice uses it to decide whether duplicate
	/// choices can be redrawn.
	/// </summary>
	public static int TotalButtonAvail;
	/// <summary>
	/// Selects how many slots are filled: 1 uses slots 2 and 7, 2 uses slots 2, 4, 5 and 7, and 3
	/// uses all of slots 1..8.
	/// </summary>
	public static int UserDiff = 1;
	/// <summary>
	/// Seconds left. ResetVar does not restore it, so it keeps whatever value it last had unless
	/// other code sets it.
	/// </summary>
	public static int RemainTime = 60;
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so draws from RandomStart..RandomEnd
	/// fall in 1..69.
	/// </summary>
	public static int RandomStart = 1;
	public static int RandomEnd = 70;
	/// <summary>
	/// 1 selects the "hirahana_" sprite prefix in game_hirahana; any other value selects
	/// "katakana_0".
	/// </summary>
	public static int LanguageType = 1;
	public static void ResetVar()
	{
		game_class.TotalQuestion = 0;
		game_class.TotalWrong = 0;
	}

	/// <summary>
	/// Rebuilds ButtonAvail as the union of every selected column and row group, then counts it.
	/// For example, with only MenuY[1] true, numbers 1..5 are available and TotalButtonAvail is 5.
	/// </summary>
	public static void CheckAvail()
	{
		// Clearing starts at 1 because index 0 is never used as an answer number.
		int i = 1;
		for (; i <= 70; i++)
			game_class.ButtonAvail[i] = false;
		// Column groups: each MenuX entry enables a fixed list of numbers. Add1 extends it with
		// numbers in 47..64 and Add2 with one number in 65..69.
		if (game_class.MenuX[1])
		{
			game_class.ButtonAvail[1] = true;
			game_class.ButtonAvail[6] = true;
			game_class.ButtonAvail[11] = true;
			game_class.ButtonAvail[16] = true;
			game_class.ButtonAvail[21] = true;
			game_class.ButtonAvail[26] = true;
			game_class.ButtonAvail[31] = true;
			game_class.ButtonAvail[36] = true;
			game_class.ButtonAvail[39] = true;
			game_class.ButtonAvail[44] = true;
			game_class.ButtonAvail[46] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[47] = true;
				game_class.ButtonAvail[52] = true;
				game_class.ButtonAvail[57] = true;
				game_class.ButtonAvail[60] = true;
			}
			if (game_class.Add2)
				game_class.ButtonAvail[65] = true;
		}
		if (game_class.MenuX[2])
		{
			game_class.ButtonAvail[2] = true;
			game_class.ButtonAvail[7] = true;
			game_class.ButtonAvail[12] = true;
			game_class.ButtonAvail[17] = true;
			game_class.ButtonAvail[22] = true;
			game_class.ButtonAvail[27] = true;
			game_class.ButtonAvail[32] = true;
			game_class.ButtonAvail[40] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[48] = true;
				game_class.ButtonAvail[53] = true;
				game_class.ButtonAvail[53] = true;
				game_class.ButtonAvail[61] = true;
			}
			if (game_class.Add2)
				game_class.ButtonAvail[66] = true;
		}
		if (game_class.MenuX[3])
		{
			game_class.ButtonAvail[3] = true;
			game_class.ButtonAvail[8] = true;
			game_class.ButtonAvail[13] = true;
			game_class.ButtonAvail[18] = true;
			game_class.ButtonAvail[23] = true;
			game_class.ButtonAvail[28] = true;
			game_class.ButtonAvail[33] = true;
			game_class.ButtonAvail[37] = true;
			game_class.ButtonAvail[41] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[49] = true;
				game_class.ButtonAvail[54] = true;
				game_class.ButtonAvail[54] = true;
				game_class.ButtonAvail[62] = true;
			}
			if (game_class.Add2)
				game_class.ButtonAvail[67] = true;
		}
		if (game_class.MenuX[4])
		{
			game_class.ButtonAvail[4] = true;
			game_class.ButtonAvail[9] = true;
			game_class.ButtonAvail[14] = true;
			game_class.ButtonAvail[19] = true;
			game_class.ButtonAvail[24] = true;
			game_class.ButtonAvail[29] = true;
			game_class.ButtonAvail[34] = true;
			game_class.ButtonAvail[42] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[50] = true;
				game_class.ButtonAvail[55] = true;
				game_class.ButtonAvail[58] = true;
				game_class.ButtonAvail[63] = true;
			}
			if (game_class.Add2)
				game_class.ButtonAvail[68] = true;
		}
		if (game_class.MenuX[5])
		{
			game_class.ButtonAvail[5] = true;
			game_class.ButtonAvail[10] = true;
			game_class.ButtonAvail[15] = true;
			game_class.ButtonAvail[20] = true;
			game_class.ButtonAvail[25] = true;
			game_class.ButtonAvail[30] = true;
			game_class.ButtonAvail[35] = true;
			game_class.ButtonAvail[38] = true;
			game_class.ButtonAvail[43] = true;
			game_class.ButtonAvail[45] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[51] = true;
				game_class.ButtonAvail[56] = true;
				game_class.ButtonAvail[59] = true;
				game_class.ButtonAvail[64] = true;
			}
			if (game_class.Add2)
				game_class.ButtonAvail[69] = true;
		}
		// Row groups: each MenuY entry enables a run of consecutive numbers, plus extra numbers
		// when Add1 or Add2 is set. Rows and columns only ever set entries to true, so selecting
		// both widens the set.
		if (game_class.MenuY[1])
		{
			UnityEngine.Debug.Log(game_class.MenuY[1]);
			game_class.ButtonAvail[1] = true;
			game_class.ButtonAvail[2] = true;
			game_class.ButtonAvail[3] = true;
			game_class.ButtonAvail[4] = true;
			game_class.ButtonAvail[5] = true;
		}
		if (game_class.MenuY[2])
		{
			game_class.ButtonAvail[6] = true;
			game_class.ButtonAvail[7] = true;
			game_class.ButtonAvail[8] = true;
			game_class.ButtonAvail[9] = true;
			game_class.ButtonAvail[10] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[47] = true;
				game_class.ButtonAvail[48] = true;
				game_class.ButtonAvail[49] = true;
				game_class.ButtonAvail[50] = true;
				game_class.ButtonAvail[51] = true;
			}
		}
		if (game_class.MenuY[3])
		{
			game_class.ButtonAvail[11] = true;
			game_class.ButtonAvail[12] = true;
			game_class.ButtonAvail[13] = true;
			game_class.ButtonAvail[14] = true;
			game_class.ButtonAvail[15] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[52] = true;
				game_class.ButtonAvail[53] = true;
				game_class.ButtonAvail[54] = true;
				game_class.ButtonAvail[55] = true;
				game_class.ButtonAvail[56] = true;
			}
		}
		if (game_class.MenuY[4])
		{
			game_class.ButtonAvail[16] = true;
			game_class.ButtonAvail[17] = true;
			game_class.ButtonAvail[18] = true;
			game_class.ButtonAvail[19] = true;
			game_class.ButtonAvail[20] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[57] = true;
				game_class.ButtonAvail[53] = true;
				game_class.ButtonAvail[54] = true;
				game_class.ButtonAvail[58] = true;
				game_class.ButtonAvail[59] = true;
			}
		}
		if (game_class.MenuY[5])
		{
			game_class.ButtonAvail[21] = true;
			game_class.ButtonAvail[22] = true;
			game_class.ButtonAvail[23] = true;
			game_class.ButtonAvail[24] = true;
			game_class.ButtonAvail[25] = true;
		}
		if (game_class.MenuY[6])
		{
			game_class.ButtonAvail[26] = true;
			game_class.ButtonAvail[27] = true;
			game_class.ButtonAvail[28] = true;
			game_class.ButtonAvail[29] = true;
			game_class.ButtonAvail[30] = true;
			if (game_class.Add1)
			{
				game_class.ButtonAvail[60] = true;
				game_class.ButtonAvail[61] = true;
				game_class.ButtonAvail[62] = true;
				game_class.ButtonAvail[63] = true;
				game_class.ButtonAvail[64] = true;
			}
			if (game_class.Add2)
			{
				game_class.ButtonAvail[65] = true;
				game_class.ButtonAvail[66] = true;
				game_class.ButtonAvail[67] = true;
				game_class.ButtonAvail[68] = true;
				game_class.ButtonAvail[69] = true;
			}
		}
		if (game_class.MenuY[7])
		{
			game_class.ButtonAvail[31] = true;
			game_class.ButtonAvail[32] = true;
			game_class.ButtonAvail[33] = true;
			game_class.ButtonAvail[34] = true;
			game_class.ButtonAvail[35] = true;
		}
		if (game_class.MenuY[8])
		{
			game_class.ButtonAvail[36] = true;
			game_class.ButtonAvail[37] = true;
			game_class.ButtonAvail[38] = true;
		}
		if (game_class.MenuY[9])
		{
			game_class.ButtonAvail[39] = true;
			game_class.ButtonAvail[40] = true;
			game_class.ButtonAvail[41] = true;
			game_class.ButtonAvail[42] = true;
			game_class.ButtonAvail[43] = true;
		}
		if (game_class.MenuY[10])
		{
			game_class.ButtonAvail[44] = true;
			game_class.ButtonAvail[45] = true;
		}
		if (game_class.MenuY[11])
			game_class.ButtonAvail[46] = true;
		// Counts the result so GenChoice can compare the number of distinct available answers with
		// the number of slots in use.
		game_class.TotalButtonAvail = 0;
		i = 1;
		for (; i <= 70; i++)
			if (game_class.ButtonAvail[i])
				game_class.TotalButtonAvail++;
		// With nothing selected, scene 2 falls back to all 70 numbers. GenChoice loops until it
		// draws an available number, so an empty set would leave it nothing to find.
		if (game_class.TotalButtonAvail == 0 && Application.loadedLevel == 2)
		{
			i = 1;
			for (; i <= 70; i++)
				game_class.ButtonAvail[i] = true;
			game_class.TotalButtonAvail = 0;
			i = 1;
			for (; i <= 70; i++)
				if (game_class.ButtonAvail[i])
					game_class.TotalButtonAvail++;
		}
	}

	/// <summary>
	/// Pressing Escape goes back one scene: 2 to 1, 1 to 0, and 0 quits. LoadLevel takes effect
	/// after the current frame, so loadedLevel keeps the old index for the later checks and only
	/// one step happens per press.
	/// </summary>
	public static void BackButton()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (Application.loadedLevel == 2)
				Application.LoadLevel(1);
			if (Application.loadedLevel == 1)
				Application.LoadLevel(0);
			if (Application.loadedLevel == 0)
				Application.Quit();
		}
	}

	/// <summary>
	/// Clears the slots, draws an available Answer, places it in one active slot for the current
	/// UserDiff, then fills the remaining active slots with random available numbers and redraws
	/// duplicates where enough numbers exist.
	/// </summary>
	public static void GenChoice()
	{
		game_class.CleanChoice();
		bool searching = true;
		while (searching)
		{
			// Redraws until it hits a true ButtonAvail entry, so at least one number in 1..69 must
			// be available.
			game_class.Answer = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
			if (game_class.ButtonAvail[game_class.Answer])
				searching = false;
		}
		searching = true;
		int position = 0;
		if (game_class.UserDiff == 1)
		{
			// Range(1,3) yields 1 or 2, picking slot 2 or slot 7 for the answer.
			position = UnityEngine.Random.Range(1, 3);
			if (position == 1)
				game_class.ButtonContent[2] = game_class.Answer;
			if (position == 2)
				game_class.ButtonContent[7] = game_class.Answer;
		}
		if (game_class.UserDiff == 2)
		{
			// Range(1,5) yields 1..4, which map to slots 2, 4, 5 and 7 in that order.
			position = UnityEngine.Random.Range(1, 5);
			if (position == 1)
				game_class.ButtonContent[2] = game_class.Answer;
			if (position == 2)
				game_class.ButtonContent[4] = game_class.Answer;
			if (position == 3)
				game_class.ButtonContent[5] = game_class.Answer;
			if (position == 4)
				game_class.ButtonContent[7] = game_class.Answer;
		}
		if (game_class.UserDiff == 3)
			game_class.ButtonContent[UnityEngine.Random.Range(1, 9)] = game_class.Answer;
		// Only slots still at 0 are filled, so the slot holding Answer keeps it.
		int slot = 1;
		for (; slot <= 8; slot++)
			if (game_class.ButtonContent[slot] == 0)
			{
				// Each difficulty fills only its own active slots; inactive slots stay 0.
				if (game_class.UserDiff == 1)
				{
					if (slot == 2 || slot == 7)
					{
						while (searching)
						{
							game_class.ButtonContent[slot] = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
							if (game_class.ButtonAvail[game_class.ButtonContent[slot]])
								searching = false;
						}
						searching = true;
					}
				}
				else
					if (game_class.UserDiff == 2)
					{
						if (slot == 2 || slot == 4 || slot == 5 || slot == 7)
						{
							while (searching)
							{
								game_class.ButtonContent[slot] = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
								if (game_class.ButtonAvail[game_class.ButtonContent[slot]])
									searching = false;
							}
							searching = true;
						}
					}
					else
					{
						while (searching)
						{
							game_class.ButtonContent[slot] = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
							if (game_class.ButtonAvail[game_class.ButtonContent[slot]])
								searching = false;
						}
						searching = true;
					}
				UnityEngine.Debug.Log(game_class.TotalButtonAvail);
				// Duplicate check: if this slot matches any other slot it is redrawn and the scan
				// restarts. Resetting "other" to 0 makes the for increment continue from 1, so
				// slot 1 is compared again after a redraw.
				if (slot >= 1)
				{
					int other = 1;
					for (; other <= 8; other++)
						if (game_class.ButtonContent[slot] == game_class.ButtonContent[other] && slot != other)
							if (game_class.UserDiff == 1 && game_class.TotalButtonAvail >= 2)
							{
								// Inactive slots still hold 0 and can match each other here, so
								// the active-slot test stops them from being given a value.
								if (slot == 2 || slot == 7)
								{
									while (searching)
									{
										game_class.ButtonContent[slot] = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
										if (game_class.ButtonAvail[game_class.ButtonContent[slot]])
											searching = false;
									}
									searching = true;
									other = 0;
								}
							}
							else
								if (game_class.UserDiff == 2 && game_class.TotalButtonAvail >= 4)
								{
									if (slot == 2 || slot == 4 || slot == 5 || slot == 7)
									{
										while (searching)
										{
											game_class.ButtonContent[slot] = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
											if (game_class.ButtonAvail[game_class.ButtonContent[slot]])
												searching = false;
										}
										searching = true;
										other = 0;
									}
								}
								else
									if (game_class.UserDiff == 3 && game_class.TotalButtonAvail >= 8)
									{
										while (searching)
										{
											game_class.ButtonContent[slot] = UnityEngine.Random.Range(game_class.RandomStart, game_class.RandomEnd);
											if (game_class.ButtonAvail[game_class.ButtonContent[slot]])
												searching = false;
										}
										searching = true;
										other = 0;
									}
				}
			}
	}

	/// <summary>
	/// Zeroes slots 0..8 so GenChoice can tell which slots still need a number.
	/// </summary>
	public static void CleanChoice()
	{
		int i = 0;
		for (; i <= 8; i++)
			game_class.ButtonContent[i] = 0;
	}

	/// <summary>
	/// Compares the number in the clicked slot with Answer. A wrong pick only increments TotalWrong
	/// and leaves the same choices on screen.
	/// </summary>
	public static void CheckAns()
	{
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(game_class.ButtonContent[game_class.UserChoice], " "), game_class.Answer));
		if (game_class.ButtonContent[game_class.UserChoice] == game_class.Answer)
		{
			// Stopping before playing restarts the question's animation from the beginning even if
			// it is still running.
			GameObject.Find("display_q").animation.Stop();
			GameObject.Find("display_q").animation.Play();
			game_class.TotalQuestion++;
			game_class.GenChoice();
		}
		else
			game_class.TotalWrong++;
	}

}
/// <summary>
/// Question display: sets up a round on Start and shows the current Answer's sprite until time runs
/// out.
/// </summary>
[Serializable]
public class game_display_q : MonoBehaviour
{
	public virtual void Start()
	{
		// Order matters: counters are reset, ButtonAvail is built from the menu flags, and only
		// then can GenChoice draw from it.
		game_class.ResetVar();
		game_class.CheckAvail();
		game_class.GenChoice();
	}

	/// <summary>
	/// Reloads the question sprite every frame so it follows Answer after each correct pick. At
	/// zero time, the later assignment replaces it with "hirahana_back" in the same frame.
	/// </summary>
	public virtual void Update()
	{
		((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition("sound_", game_class.Answer)), new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
		game_class.BackButton();
		if (game_class.RemainTime == 0)
			((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load("hirahana_back"), new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
	}

	/// <summary>
	/// Once time is up, clicking the question returns to scene 1.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (game_class.RemainTime == 0)
			Application.LoadLevel(1);
	}

}
/// <summary>
/// One choice button; it shows the number stored in ButtonContent at its button_no slot.
/// </summary>
[Serializable]
public class game_hirahana : MonoBehaviour
{
	/// <summary>
	/// Slot index taken from the object name "hirahana (i)" in Start. It stays 1 when no name
	/// matches.
	/// </summary>
	public int button_no;
	/// <summary>
	/// Sprite name prefix chosen by LanguageType.
	/// </summary>
	public string temp_string;
	/// <summary>
	/// Suffix "a" or "b" for numbers 53 and 54, which are then loaded with that letter appended. It
	/// is emptied for any other number.
	/// </summary>
	public string temp_string2;
	/// <summary>
	/// Texture width passed to Sprite.Create: 300 or 192 depending on prefix and number.
	/// </summary>
	public int temp_int;
	public virtual void Start()
	{
		if (game_class.LanguageType == 1)
		{
			temp_string = "hirahana_";
			temp_int = 300;
		}
		else
		{
			temp_string = "katakana_0";
			temp_int = 192;
		}
		((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition(temp_string, UnityEngine.Random.Range(1, 46))), new Rect(0, 0, temp_int, 300), new Vector2(0.5f, 0.5f));
		int i = 1;
		for (; i <= 8; i++)
			if (this.gameObject.name == RuntimeServices.op_Addition(RuntimeServices.op_Addition("hirahana (", i), ")"))
				button_no = i;
	}

	public virtual void Update()
	{
		// With the first prefix, numbers 47 and above use the narrower 192-pixel width.
		if (game_class.LanguageType == 1)
		{
			temp_string = "hirahana_";
			if (game_class.ButtonContent[button_no] >= 47)
				temp_int = 192;
			else
				temp_int = 300;
		}
		else
		{
			temp_string = "katakana_0";
			temp_int = 192;
		}
		// For 53: MenuY[3] alone ends as "a" and MenuY[4] alone gives "b". Otherwise a random
		// letter is picked while the suffix is empty and then kept, so the sprite does not flicker
		// between frames.
		if (game_class.ButtonContent[button_no] == 53)
		{
			if (game_class.MenuX[2] && temp_string2 == string.Empty)
				if (UnityEngine.Random.Range(1, 3) == 1)
					temp_string2 = "a";
				else
					temp_string2 = "b";
			else
				if (game_class.MenuY[3])
					if (game_class.MenuY[4] && temp_string2 == string.Empty)
						if (UnityEngine.Random.Range(1, 3) == 1)
							temp_string2 = "a";
						else
							temp_string2 = "b";
					else
						temp_string2 = game_class.MenuY[4] ? temp_string2 : "a";
				else
					if (game_class.MenuY[4])
						temp_string2 = "b";
					else
						if (temp_string2 == string.Empty)
							if (UnityEngine.Random.Range(1, 3) == 1)
								temp_string2 = "a";
							else
								temp_string2 = "b";
		}
		else
			if (game_class.ButtonContent[button_no] == 54)
			{
				// Number 54 follows the same suffix rules, with MenuX[3] in place of MenuX[2].
				if (game_class.MenuX[3] && temp_string2 == string.Empty)
					if (UnityEngine.Random.Range(1, 3) == 1)
						temp_string2 = "a";
					else
						temp_string2 = "b";
				else
					if (game_class.MenuY[3])
						if (game_class.MenuY[4] && temp_string2 == string.Empty)
							if (UnityEngine.Random.Range(1, 3) == 1)
								temp_string2 = "a";
							else
								temp_string2 = "b";
						else
							temp_string2 = game_class.MenuY[4] ? temp_string2 : "a";
					else
						if (game_class.MenuY[4])
							temp_string2 = "b";
						else
							if (temp_string2 == string.Empty)
								if (UnityEngine.Random.Range(1, 3) == 1)
									temp_string2 = "a";
								else
									temp_string2 = "b";
			}
			else
				temp_string2 = string.Empty;
				((SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition(temp_string, game_class.ButtonContent[button_no]), temp_string2)), new Rect(0, 0, temp_int, 300), new Vector2(0.5f, 0.5f));
				// Any slot holding a number also gets its matching "button (n)" object set to the
				// "button_blank" sprite.
				if (game_class.ButtonContent[button_no] != 0)
					((SpriteRenderer)GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("button (", button_no), ")")).GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D)Resources.Load("button_blank"), new Rect(0, 0, 300, 300), new Vector2(0.5f, 0.5f));
	}

	public virtual void OnMouseDown()
	{
		// Clicks count only while time remains; UserChoice must be set before CheckAns reads it.
		if (game_class.RemainTime > 0)
		{
			game_class.UserChoice = button_no;
			game_class.CheckAns();
		}
	}

	public game_hirahana()
	{
		button_no = 1;
		temp_string = "hirahana_";
		temp_string2 = string.Empty;
		temp_int = 300;
	}

}
