// The game's start: plays the engine's part in a console. It builds the three levels in code with the
// names the scripts look for, runs the frames and takes clicks and the Escape key from standard input.
using System;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		LoadLevel(0);
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null)
			Command(line.Trim());
	}

	/// <summary>Builds the level's objects, then calls Start on each once all of them exist.</summary>
	public static void LoadLevel(int level)
	{
		GameObject.scene.Clear();
		Application.loadedLevel = level;
		if (level == 0)
		{
			Add("logo", typeof(op_logo));
			Add("obrefen", typeof(op_logo));
		}
		if (level == 1)
		{
			float[] x = { -1.3f, -0.6f, 0.1f, 0.8f, 1.5f };
			for (int i = 0; i < 55; i++)
			{
				float d = 34 - 7 * (i / 5);
				Add("char (" + (i + 1) + ")", typeof(menu_button_char), typeof(Rigidbody2D)).transform.localPosition = new Vector3(x[i % 5], d / 10, 0);
			}
			foreach (char s in "abcdefghijk12345")
			{
				Add("menu_button_" + s, typeof(menu_button_choice));
				Add("choice_" + s, typeof(menu_choice));
			}
			foreach (string s in new[] { "easy", "mod", "hard", "all", "reset", "add1", "add2" })
				Add("menu_button_" + s, typeof(scene_button_diff));
			Add("menu_button_language", typeof(menu_button_language));
		}
		if (level == 2)
		{
			Add("display_q", typeof(game_display_q), typeof(Animation));
			for (int n = 1; n <= 8; n++)
			{
				Add("button (" + n + ")");
				Add("hirahana (" + n + ")", typeof(game_hirahana));
			}
			foreach (string s in new[] { "time_0", "time_1", "ans_0", "ans_1", "wrong_0", "wrong_1" })
				Add("display_" + s, typeof(display_text));
		}
		foreach (GameObject o in GameObject.scene)
			o.SendMessage("Start");
		Console.WriteLine("level " + level);
	}

	static GameObject Add(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		o.AddComponent(typeof(SpriteRenderer));
		foreach (Type t in components)
			o.AddComponent(t);
		return o;
	}

	/// <summary>One fixed step and one update, then the key is released and a level asked for is loaded.</summary>
	public static void Frame()
	{
		foreach (GameObject o in GameObject.scene)
			o.SendMessage("FixedUpdate");
		foreach (GameObject o in GameObject.scene)
			o.SendMessage("Update");
		Input.keysDown.Clear();
		int level = Application.levelToLoad;
		Application.levelToLoad = -1;
		if (level >= 0)
			LoadLevel(level);
	}

	public static void Command(string line)
	{
		int n;
		if (line.StartsWith("click "))
		{
			GameObject o = GameObject.Find(line.Substring(6));
			if (o == null)
			{
				Console.WriteLine("no object " + line.Substring(6));
				return;
			}
			o.SendMessage("OnMouseDown");
			Frame();
		}
		else if (line == "escape")
		{
			Input.keysDown.Add(KeyCode.Escape);
			Frame();
		}
		else if (line.StartsWith("wait ") && int.TryParse(line.Substring(5), out n))
			for (; n > 0 && !Application.isQuitting; n--)
				Frame();
		else if (line == "show")
			foreach (GameObject o in GameObject.scene)
				Console.WriteLine(Show(o));
		else
			Console.WriteLine("unknown command: " + line);
	}

	/// <summary>"name: texture WxH tint", or "name: - tint" while the object has no sprite.</summary>
	public static string Show(GameObject o)
	{
		SpriteRenderer r = (SpriteRenderer)o.GetComponent(typeof(SpriteRenderer));
		string tint = r.color.Equals(Color.green) ? "green" : r.color.Equals(Color.white) ? "white" : r.color.r + "," + r.color.g + "," + r.color.b + "," + r.color.a;
		if (r.sprite == null)
			return o.name + ": - " + tint;
		return o.name + ": " + r.sprite.texture.name + " " + r.sprite.rect.width + "x" + r.sprite.rect.height + " " + tint;
	}
}
