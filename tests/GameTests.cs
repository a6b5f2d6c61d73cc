/*
 * Plays the game end to end through Host: each test loads a level, sends the same text commands
 * the console loop accepts, and reads the results from the scene's sprite renderers and from
 * game_class's static fields. Those fields, Application's flags and the single GameObject.scene
 * list outlive a test, so tests run one at a time and Menu resets the shared choices before
 * loading the menu. A click or escape sends its message and then runs one frame, so the scripts'
 * Update has already run when an assertion looks. A wait of n runs n frames and stops early once
 * the game quits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the start's own levels and frames, as `dotnet run --project example` does.</summary>
public class GameTests
{
	/// <summary>Each difficulty's button, starting time and filled slots.</summary>
	static readonly (string, string, int[])[] Difficulties = { ("easy", "99", new[] { 2, 7 }), ("mod", "80", new[] { 2, 4, 5, 7 }), ("hard", "50", Enumerable.Range(1, 8).ToArray()) };

	/// <summary>The menu, with nothing chosen, hiragana and no extra set.</summary>
	static void Menu()
	{
		// Both arrays are cleared in full, so no earlier test's row or column choices reach the
		// menu's Start.
		Array.Clear(game_class.MenuX);
		Array.Clear(game_class.MenuY);
		game_class.Add1 = false;
		game_class.Add2 = false;
		// LanguageType 1 is the setting under which the chart shows hirahana_ textures at 300x300.
		game_class.LanguageType = 1;
		// Escape on the logo level sets isQuitting, and both Main's loop and wait stop on it, so
		// it must be cleared before the next test.
		Application.isQuitting = false;
		// LoadLevel creates every object and only then calls each Start, so the menu's Start reads
		// the static state just set.
		Host.LoadLevel(1);
	}

	static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Command(command);
	}

	/// <summary>
	/// Swaps standard output for a StringWriter around the commands and then restores it, so a test
	/// can find the OpenURL and Quit lines; Debug.Log writes to standard error and is not captured.
	/// </summary>
	static string Printed(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		Run(commands);
		Console.SetOut(console);
		return printed.ToString();
	}

	static string Shown(string name)
	{
		return Host.Show(GameObject.Find(name));
	}

	static string Texture(string name)
	{
		return ((SpriteRenderer)GameObject.Find(name).GetComponent(typeof(SpriteRenderer))).sprite.texture.name;
	}

	/// <summary>
	/// Show names only exact green and white, so a cell with any other tint is not counted.
	/// </summary>
	static int[] GreenCells()
	{
		return Enumerable.Range(1, 55).Where(i => Shown("char (" + i + ")").EndsWith(" green")).ToArray();
	}

	/// <summary>
	/// With all chosen, ": button_green" matches the sixteen menu_button_ objects, one for each of
	/// the eleven letters a to k and the five digits.
	/// </summary>
	static int Count(string shown)
	{
		return GameObject.scene.Count(o => Host.Show(o).Contains(shown));
	}

	[Fact]
	public void TheLogoOpensTheMenu()
	{
		Host.LoadLevel(0);
		// The logo asks for level 1 through Application.LoadLevel, and Frame loads it after the
		// frame, so loadedLevel is already 1 here.
		Run("click logo");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("char (1): hirahana_1 300x300 white", Shown("char (1)"));
	}

	[Fact]
	public void ThePublishersLogoOpensItsSite()
	{
		Host.LoadLevel(0);
		Assert.Contains("OpenURL http://www.obrefen.example/", Printed("click obrefen"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EscapeGoesBackOneScreenAtATime()
	{
		Menu();
		Run("click menu_button_easy");
		Assert.Equal(2, Application.loadedLevel);
		Run("escape");
		Assert.Equal(1, Application.loadedLevel);
		Run("escape");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Application.isQuitting);
		Assert.Contains("Quit", Printed("escape"));
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void TheChartShowsTheKanaOfEachRowAndColumn()
	{
		Menu();
		// One entry per chart cell in creation order; 0 marks a cell that shows hirahana_none.
		// Cells 1 to 36 hold kana 1 to 36, and the nine zeros leave 46 cells with kana.
		int[] numbers = Enumerable.Range(1, 36).Concat(new[] { 0, 37, 0, 38, 39, 40, 41, 42, 43, 44, 0, 0, 0, 45, 46, 0, 0, 0, 0 }).ToArray();
		for (int i = 0; i < 55; i++)
			Assert.Equal(numbers[i] == 0 ? "hirahana_none" : "hirahana_" + numbers[i], Texture("char (" + (i + 1) + ")"));
		// Each choice shows the sound numbered like one chart cell: b, c, d and f match cells 6,
		// 11, 16 and 26.
		Assert.Equal("choice_b: sound_6 300x300 white", Shown("choice_b"));
		Assert.Equal("sound_11", Texture("choice_c"));
		Assert.Equal("sound_16", Texture("choice_d"));
		Assert.Equal("sound_26", Texture("choice_f"));
	}

	[Fact]
	public void TheLanguageButtonSwitchesTheChartAndTheGame()
	{
		Menu();
		Run("click menu_button_language");
		Assert.Equal("menu_button_language: button_katakana 167x500 white", Shown("menu_button_language"));
		// Katakana textures are 192x300 and are named "katakana_0" followed by the kana's number:
		// cell 41 holds kana 39, so it shows katakana_039.
		Assert.Equal("char (1): katakana_01 192x300 white", Shown("char (1)"));
		Assert.Equal("katakana_039", Texture("char (41)"));
		Run("click choice_a", "click menu_button_mod", "wait 1");
		foreach (int k in new[] { 2, 4, 5, 7 })
			Assert.Equal("hirahana (" + k + "): katakana_0" + game_class.ButtonContent[k] + " 192x300 white", Shown("hirahana (" + k + ")"));
		// After escape, choice_a is still chosen, so cell 1 comes back green as hiragana.
		Run("escape", "click menu_button_language");
		Assert.Equal("char (1): hirahana_1 300x300 green", Shown("char (1)"));
	}

	[Fact]
	public void RowsAndColumnsAreChosenAndTintedGreen()
	{
		Menu();
		Run("click choice_b", "click choice_2");
		Assert.Equal("menu_button_b: button_green 300x300 white", Shown("menu_button_b"));
		Assert.Equal("button_green", Texture("menu_button_2"));
		// Row b adds cells 6 to 10 and column 2 adds every fifth cell from 2. Cells 37, 47 and 52
		// lie in column 2 but hold no kana, so they stay untinted.
		Assert.Equal(new[] { 2, 6, 7, 8, 9, 10, 12, 17, 22, 27, 32, 42 }, GreenCells());
		Run("click choice_b");
		Assert.Equal("button_blank", Texture("menu_button_b"));
		Assert.Equal(new[] { 2, 7, 12, 17, 22, 27, 32, 42 }, GreenCells());
	}

	[Fact]
	public void AllChoosesEverythingAndResetClearsIt()
	{
		Menu();
		Run("click menu_button_all");
		Assert.Equal(16, Count(": button_green"));
		Assert.Equal("button_add1_on", Texture("menu_button_add1"));
		Assert.Equal("button_add2_on", Texture("menu_button_add2"));
		// 55 cells minus the nine with no kana.
		Assert.Equal(46, GreenCells().Length);
		Run("click menu_button_reset");
		Assert.Equal(16, Count(": button_blank"));
		Assert.Equal("button_add1_off", Texture("menu_button_add1"));
		Assert.Equal("button_add2_off", Texture("menu_button_add2"));
		Assert.Empty(GreenCells());
	}

	[Fact]
	public void TheVoicedSetCyclesTheChartAndReturnsEachCellToItsOwnKana()
	{
		Menu();
		// The waits of 110, then 189, then alternating 100 and 200 frames probe a repeating cycle:
		// the voiced set shows, the chart returns to its own kana, and 100 frames later the voiced
		// set shows again.
		Run("click choice_b", "click menu_button_add1", "wait 110");
		Assert.Equal("char (6): hirahana_47 192x300 green", Shown("char (6)"));
		Assert.Equal("choice_b: sound_47 300x300 white", Shown("choice_b"));
		Assert.Equal("sound_52", Texture("choice_c"));
		Assert.Equal("sound_57", Texture("choice_d"));
		Assert.Equal("sound_60", Texture("choice_f"));
		// In the voiced set, cells 12, 13, 17 and 18 show lettered variants instead of plain
		// numbers.
		Assert.Equal("hirahana_53a", Texture("char (12)"));
		for (int cycle = 0; cycle < 2; cycle++)
		{
			Run(cycle == 0 ? "wait 189" : "wait 200");
			Assert.Equal("char (6): hirahana_6 300x300 green", Shown("char (6)"));
			Assert.Equal(new[] { "sound_6", "sound_11", "sound_16", "sound_26" }, new[] { "b", "c", "d", "f" }.Select(s => Texture("choice_" + s)));
			Assert.Equal(new[] { "hirahana_12", "hirahana_13", "hirahana_17", "hirahana_18" }, new[] { 12, 13, 17, 18 }.Select(i => Texture("char (" + i + ")")));
			Run("wait 100");
			Assert.Equal(new[] { "hirahana_53a", "hirahana_54a", "hirahana_53b", "hirahana_54b" }, new[] { 12, 13, 17, 18 }.Select(i => Texture("char (" + i + ")")));
		}
	}

	[Fact]
	public void TheSemiVoicedSetCyclesAloneAndSwitchingItOffReturnsTheChart()
	{
		Menu();
		Run("click menu_button_add2", "wait 149");
		Assert.Equal("menu_button_add2: button_add2_on 300x300 white", Shown("menu_button_add2"));
		Assert.Equal("char (26): hirahana_65 192x300 white", Shown("char (26)"));
		Assert.Equal("sound_65", Texture("choice_f"));
		Run("click menu_button_add2");
		Assert.Equal("button_add2_off", Texture("menu_button_add2"));
		Assert.Equal("char (26): hirahana_26 300x300 white", Shown("char (26)"));
		Assert.Equal("sound_26", Texture("choice_f"));
		// Once back, the cell keeps its sprite instead of making a new one each step.
		SpriteRenderer cell = (SpriteRenderer)GameObject.Find("char (26)").GetComponent(typeof(SpriteRenderer));
		Sprite shown = cell.sprite;
		Run("wait 2");
		Assert.Same(shown, cell.sprite);
	}

	[Fact]
	public void CheckAvailAddsTheExtraSetsOfEachColumnAndRowAndClearsThem()
	{
		Menu();
		// Indices 47 to 70 of ButtonAvail are the 24 kana of the two extra sets. Choosing one row
		// or column adds only its own extras, and choosing it again brings the count back to zero.
		Assert.Equal(0, game_class.TotalButtonAvail);
		Run("click menu_button_add1", "click menu_button_add2");
		var extras = new Dictionary<string, string>
		{
			{ "1", "47 52 57 60 65" }, { "2", "48 53 61 66" }, { "3", "49 54 62 67" }, { "4", "50 55 58 63 68" }, { "5", "51 56 59 64 69" },
			{ "a", "" }, { "b", "47 48 49 50 51" }, { "c", "52 53 54 55 56" }, { "d", "53 54 57 58 59" }, { "e", "" },
			{ "f", "60 61 62 63 64 65 66 67 68 69" }, { "g", "" }, { "h", "" }, { "i", "" }, { "j", "" }, { "k", "" },
		};
		foreach (var choice in extras)
		{
			Run("click choice_" + choice.Key);
			Assert.Equal(choice.Value, string.Join(" ", Enumerable.Range(47, 24).Where(i => game_class.ButtonAvail[i])));
			Run("click choice_" + choice.Key);
			Assert.Equal(0, game_class.TotalButtonAvail);
		}
		Run("click menu_button_hard");
		// After the loop nothing is chosen and both extra sets are on; starting the game gives 70,
		// which is the 46 chart kana plus the 24 extras.
		Assert.Equal(70, game_class.TotalButtonAvail);
	}

	[Fact]
	public void DifficultiesSetTheClockAndTheNumberOfButtons()
	{
		foreach ((string button, string time, int[] slots) in Difficulties)
		{
			Menu();
			Run("click menu_button_" + button, "wait 2");
			// display_time_1 shows the tens digit and display_time_0 the ones, so "99" shows
			// char_9 on both.
			Assert.Equal("char_" + time[0], Texture("display_time_1"));
			Assert.Equal("char_" + time[1], Texture("display_time_0"));
			Assert.Equal(slots, Enumerable.Range(1, 8).Where(k => Shown("button (" + k + ")").Contains("button_blank")));
		}
	}

	[Fact]
	public void ARoundAsksASoundAmongTheChosenKanaOnly()
	{
		Menu();
		Run("click choice_a", "click menu_button_mod", "wait 1");
		int answer = game_class.Answer;
		Assert.InRange(answer, 1, 5);
		Assert.Equal("display_q: sound_" + answer + " 300x300 white", Shown("display_q"));
		string[] kana = new[] { 2, 4, 5, 7 }.Select(k => Texture("hirahana (" + k + ")")).ToArray();
		Assert.Equal(4, kana.Distinct().Count());
		Assert.All(kana, name => Assert.Matches("^hirahana_[1-5]$", name));
		Assert.Contains("hirahana_" + answer, kana);
	}

	[Fact]
	public void EachRoundFillsItsSlotsWithDifferentChosenKanaOneTheAnswer()
	{
		// Row b's chart kana 6 to 10 plus the voiced kana 47 to 51 that row b adds while the first
		// extra set is on.
		int[] chosen = Enumerable.Range(6, 5).Concat(Enumerable.Range(47, 5)).ToArray();
		foreach ((string button, string time, int[] slots) in Difficulties)
		{
			Menu();
			Run("click choice_b", "click menu_button_add1", "click menu_button_" + button);
			var answers = new HashSet<int>();
			for (int round = 0; round < 40; round++)
			{
				Assert.Equal(slots, Enumerable.Range(1, 8).Where(k => game_class.ButtonContent[k] != 0));
				int[] kana = slots.Select(k => game_class.ButtonContent[k]).ToArray();
				Assert.Subset(chosen.ToHashSet(), kana.ToHashSet());
				Assert.Equal(slots.Length, kana.Distinct().Count());
				Assert.Contains(game_class.Answer, kana);
				answers.Add(game_class.Answer);
				// Taps the slot that holds the answer, so every round is counted as right.
				Run("click hirahana (" + slots[Array.IndexOf(kana, game_class.Answer)] + ")");
			}
			Assert.Equal(40, game_class.TotalQuestion);
			Assert.True(answers.Count > 1);
		}
	}

	[Fact]
	public void ARightTapCountsAndAWrongTapKeepsTheQuestion()
	{
		Menu();
		Run("click choice_a", "click menu_button_easy", "wait 1");
		// Easy fills only slots 2 and 7, so the other slot is 9 minus the right one.
		int right = game_class.ButtonContent[2] == game_class.Answer ? 2 : 7;
		int answer = game_class.Answer;
		Run("click hirahana (" + (9 - right) + ")");
		Assert.Equal(1, game_class.TotalWrong);
		Assert.Equal("char_1", Texture("display_wrong_0"));
		Assert.Equal(answer, game_class.Answer);
		Assert.Equal(answer, game_class.ButtonContent[right]);
		// A wrong tap leaves the question's animation stopped; only a right tap starts it.
		Assert.False(GameObject.Find("display_q").animation.isPlaying);
		Run("click hirahana (" + right + ")");
		Assert.Equal("display_ans_0: char_1 70x97 white", Shown("display_ans_0"));
		Assert.Equal(1, game_class.TotalWrong);
		Assert.True(GameObject.Find("display_q").animation.isPlaying);
	}

	[Fact]
	public void TheClockCountsDownAndTheCountsShowTwoDigits()
	{
		Menu();
		Run("click menu_button_easy", "wait 560");
		// After these frames the clock has gone from 99 to 88.
		Assert.Equal("display_time_1: char_8 70x97 white", Shown("display_time_1"));
		Assert.Equal("display_time_0: char_8 70x97 white", Shown("display_time_0"));
		// The counts are set directly, and the next frame shows them as two digits each: 23 gives
		// tens 2 on ans_1 and ones 3 on ans_0.
		game_class.TotalQuestion = 23;
		game_class.TotalWrong = 45;
		Run("wait 1");
		Assert.Equal(new[] { "char_2", "char_3", "char_4", "char_5" }, new[] { "ans_1", "ans_0", "wrong_1", "wrong_0" }.Select(s => Texture("display_" + s)));
	}

	[Fact]
	public void WhenTimeIsUpTapsAreIgnoredAndThePromptReturnsToTheMenu()
	{
		Menu();
		// Hard starts the clock at 50, and 2560 frames run it down to zero.
		Run("click menu_button_hard", "wait 2560");
		Assert.Equal(0, game_class.RemainTime);
		Assert.Equal("display_q: hirahana_back 300x300 white", Shown("display_q"));
		Assert.Equal("char_0", Texture("display_time_1"));
		Assert.Equal("char_0", Texture("display_time_0"));
		for (int k = 1; k <= 8; k++)
			Run("click hirahana (" + k + ")");
		Assert.Equal(0, game_class.TotalQuestion + game_class.TotalWrong);
		// Once time is up, tapping the prompt goes back to the menu.
		Run("click display_q");
		Assert.Equal(1, Application.loadedLevel);
	}
}
