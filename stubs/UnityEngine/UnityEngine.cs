// Plain stand-in for the Unity engine, which is not rebuilt: only the members the scripts in src/ call,
// plus the few that the start (example/) uses to load levels, run frames and press keys.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component
	{
	}

	/// <summary>Base of the scripts; the engine calls their Start, Update, FixedUpdate and OnMouseDown by name.</summary>
	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
	}

	public class Rigidbody2D : Component
	{
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class GameObject : Object
	{
		/// <summary>The loaded level's objects in creation order; the start clears it to load another level.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			scene.Add(this);
		}

		public Transform transform { get; private set; }
		public Rigidbody2D rigidbody2D { get { return (Rigidbody2D)GetComponent(typeof(Rigidbody2D)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the public method of that name, without parameters, on each component that has one.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes)?.Invoke(component, null);
		}
	}

	public class Texture2D : Object
	{
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public static class Resources
	{
		/// <summary>The art is missing: a blank placeholder texture named after the path asked for.</summary>
		public static Object Load(string path)
		{
			return new Texture2D { name = path };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}
	}

	public static class Application
	{
		/// <summary>Set by the start when it loads a level.</summary>
		public static int loadedLevel;
		/// <summary>The level asked for by LoadLevel, loaded by the start after the frame; -1 for none.</summary>
		public static int levelToLoad = -1;
		public static bool isQuitting;

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void Quit()
		{
			if (!isQuitting)
				Console.WriteLine("Quit");
			isQuitting = true;
		}

		/// <summary>Prints the address in place of a browser.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		/// <summary>The keys that went down in this frame; the start adds them and clears them after the frame.</summary>
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		/// <summary>Writes the message to the log (standard error).</summary>
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
