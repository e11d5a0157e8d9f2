/*
 * Stand-in for the Unity engine (not Unity's code): input, time, screen, GUI labels, resources,
 * saved settings, the log and the application calls, as the scripts use them. Input is what the
 * host queued for this frame; labels are recorded, not drawn; a URL is printed, not opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine {
	public enum KeyCode { Escape }

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		internal class State {
			internal bool mouseDown, mouseUp;
			internal Vector3 mousePosition;
			internal readonly List<Touch> touches = new List<Touch>();
			internal readonly List<KeyCode> keys = new List<KeyCode>();
		}

		internal static State current = new State();

		public static Vector3 mousePosition => current.mousePosition;
		public static int touchCount => current.touches.Count;

		public static bool GetMouseButtonDown(int button) => button == 0 && current.mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && current.mouseUp;
		public static Touch GetTouch(int index) => current.touches[index];
		public static bool GetKeyDown(KeyCode key) => current.keys.Contains(key);
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Screen {
		public static int width => 480;
		public static int height => 800;
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static Matrix4x4 matrix;

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.Labels.Add(text);
		}
	}

	/// <summary>Prefabs registered under their path, else sprites from PNG files under Resources/ beside the program.</summary>
	public static class Resources {
		static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

		public static Object Load(string path) {
			return Load<Object>(path);
		}

		public static T Load<T>(string path) where T : Object {
			return (Engine.prefabs.TryGetValue(path, out Object prefab) ? prefab : LoadSprite(path)) as T;
		}

		public static T[] LoadAll<T>(string path) where T : Object {
			string folder = Path.Combine(root, path);
			if (!Directory.Exists(folder)) {
				return new T[0];
			}
			return Directory.GetFiles(folder, "*.png").OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => Load<T>(path + "/" + Path.GetFileNameWithoutExtension(f))).Where(a => a != null).ToArray();
		}

		/// <summary>Bounds from the PNG's pixel size (its IHDR width and height) at 100 pixels a unit.</summary>
		static Sprite LoadSprite(string path) {
			string file = Path.Combine(root, path + ".png");
			if (!sprites.ContainsKey(path) && File.Exists(file)) {
				byte[] head = new byte[24];
				using (FileStream stream = File.OpenRead(file)) {
					stream.ReadExactly(head);
				}
				float width = (head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19]) / 100f;
				float height = (head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23]) / 100f;
				sprites[path] = new Sprite { name = Path.GetFileName(path), bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0.2f)) };
			}
			return sprites.GetValueOrDefault(path);
		}
	}

	/// <summary>Kept in a file beside the program, so settings survive a restart.</summary>
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		public static int GetInt(string key, int defaultValue) {
			return Read().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> all = Read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}

		static Dictionary<string, int> Read() {
			if (!File.Exists(file)) {
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}

		public static void Quit() {
			Console.WriteLine("[quit]");
			Engine.Quit = true;
		}

		/// <summary>No browser here: the address is printed.</summary>
		public static void OpenURL(string url) {
			Console.WriteLine("[open] " + url);
		}
	}

	public static class WWW {
		/// <summary>Escapes a form value: a space as +, other reserved bytes as %XX.</summary>
		public static string EscapeURL(string s) {
			return WebUtility.UrlEncode(s);
		}
	}
}
