// Stand-in for the Unity engine's immediate-mode GUI, screen, log, level loading and saved
// preferences. Nothing is drawn: the host gives one OnGUI pass a click, and the first Button whose
// rect holds it takes it. No scene is loaded. Preferences are kept for real in a text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Rect
	{
		readonly float x;

		readonly float y;

		readonly float width;

		readonly float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float pointX, float pointY)
		{
			return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
		}
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
		public readonly GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		static (float x, float y)? click;

		public static readonly GUISkin skin = new GUISkin();

		// host: runs one OnGUI pass with a click at (x, y), x right and y down from the top left.
		public static void Click(float x, float y, Action onGUI)
		{
			click = (x, y);
			try
			{
				onGUI();
			}
			finally
			{
				click = null;
			}
		}

		static bool Pressed(Rect position)
		{
			if (click == null || !position.Contains(click.Value.x, click.Value.y)) return false;
			click = null;
			return true;
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Pressed(position);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Pressed(position);
		}

		public static bool Button(Rect position, string text)
		{
			return Pressed(position);
		}
	}

	public static class Screen
	{
		// host: the screen's size in pixels.
		public static int width;

		public static int height;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
		}
	}

	// Kept in PlayerPrefs.txt in the working folder, one "key<TAB>value" a line, so that a value
	// saved in one run is read in the next.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (!File.Exists(file)) return prefs;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] pair = line.Split('\t');
				prefs[pair[0]] = int.Parse(pair[1]);
			}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}
}
