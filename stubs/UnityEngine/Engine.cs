/*
 * Stand-in for the Unity engine's player (no Unity name, not Unity's code): the part of the player
 * app that registers scenes and prefabs, loads a scene, runs frames at 60 a second, queues input
 * for the next frame and sends the scripts their messages by name (OnApplicationPause(false) after
 * Awake, as the player does when an object starts). The host reads the scene's
 * objects and the labels drawn in the last frame from here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FrameStep = 1 / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		internal static double time;
		internal static int frame;
		internal static string levelToLoad;
		static readonly Dictionary<string, Func<GameObject[]>> scenes = new Dictionary<string, Func<GameObject[]>>();
		static readonly List<Component> order = new List<Component>();
		static readonly Queue<MonoBehaviour> toStart = new Queue<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, double>> toDestroy = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static GameObject pressed;
		static Input.State queued = new Input.State();
		static bool toBackground;

		public static IReadOnlyList<GameObject> Objects => objects;
		public static readonly List<string> Labels = new List<string>();
		public static string Scene { get; private set; }
		public static bool Quit { get; internal set; }

		public static void AddScene(string name, Func<GameObject[]> build) {
			scenes[name] = build;
		}

		public static void AddPrefab(string path, GameObject prefab) {
			prefabs[path] = prefab;
		}

		/// <summary>The host's start: a fresh run of the named scene.</summary>
		public static void LoadLevel(string name) {
			Quit = false;
			queued = new Input.State();
			toBackground = false;
			Load(name);
		}

		public static void MouseDown(float x, float y) {
			queued.mouseDown = true;
			queued.mousePosition = new Vector3(x, y, 0);
		}

		public static void MouseUp(float x, float y) {
			queued.mouseUp = true;
			queued.mousePosition = new Vector3(x, y, 0);
		}

		public static void Touch(float x, float y) {
			queued.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });
		}

		public static void Key(KeyCode key) {
			queued.keys.Add(key);
		}

		public static void Background() {
			toBackground = true;
		}

		/// <summary>The screen pixel of a world point, origin at the bottom left as Unity's.</summary>
		public static Vector2 ScreenPoint(Vector3 world) {
			Camera camera = Camera.main;
			Vector3 offset = world - camera.transform.position;
			return new Vector2((offset.x / (camera.orthographicSize * camera.aspect) + 1) * Screen.width / 2,
				(offset.y / camera.orthographicSize + 1) * Screen.height / 2);
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / FrameStep); i > 0; i--) {
				Frame();
			}
		}

		public static void Frame() {
			frame++;
			// Every frame advances game time by exactly 1/60 s times timeScale, unlike Unity,
			// where deltaTime is the measured length of the last frame.
			Time.deltaTime = FrameStep * Time.timeScale;
			time += Time.deltaTime;
			Input.current = queued;
			queued = new Input.State();
			if (toBackground) {
				toBackground = false;
				SendAll("OnApplicationPause", true);
			}
			while (toStart.Count > 0) {
				MonoBehaviour script = toStart.Dequeue();
				script.started = true;
				Send(script, "Start");
			}
			SendMouse();
			SendAll("Update");
			foreach (MonoBehaviour script in Scripts()) {
				script.ResumeRoutines();
			}
			Labels.Clear();
			SendAll("OnGUI");
			DestroyDue();
			if (levelToLoad != null) {
				Load(levelToLoad);
			}
		}

		/// <summary>Puts the objects and their children in the running scene, then wakes every component.</summary>
		internal static void Wake(params GameObject[] roots) {
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots) {
				Place(root, all);
			}
			foreach (Component component in all.SelectMany(o => o.components.ToArray())) {
				Wake(component);
			}
		}

		internal static void Wake(Component component) {
			order.Add(component);
			if (component is MonoBehaviour script) {
				Send(script, "Awake");
				Send(script, "OnApplicationPause", false);
				toStart.Enqueue(script);
			}
		}

		internal static void DestroyLater(Object obj, float seconds) {
			toDestroy.Add(new KeyValuePair<Object, double>(obj, time + seconds));
		}

		static void Place(GameObject go, List<GameObject> all) {
			go.live = true;
			objects.Add(go);
			all.Add(go);
			foreach (Transform child in go.transform.children) {
				Place(child.gameObject, all);
			}
		}

		static void Load(string name) {
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray()) {
				Kill(go);
			}
			toDestroy.Clear();
			toStart.Clear();
			pressed = null;
			Scene = name;
			Console.WriteLine("[scene] " + name);
			// An unregistered name throws KeyNotFoundException here; Unity instead logs an error
			// and loads nothing.
			Wake(scenes[name]());
		}

		static void SendMouse() {
			if (Input.current.mouseDown) {
				Vector3 point = Camera.main.ScreenToWorldPoint(Input.current.mousePosition);
				Collider2D hit = Physics2D.OverlapPoint(point);
				pressed = hit?.gameObject;
				SendTo(pressed, "OnMouseDown");
			}
			if (Input.current.mouseUp) {
				SendTo(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void SendTo(GameObject go, string message) {
			if (go != null && !go.destroyed) {
				foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToArray()) {
					Send(script, message);
				}
			}
		}

		static void SendAll(string message, params object[] args) {
			foreach (MonoBehaviour script in Scripts()) {
				Send(script, message, args);
			}
		}

		static MonoBehaviour[] Scripts() {
			// Every started script on a live object gets each message, since MonoBehaviour here
			// has no enabled flag; Unity skips Update and OnGUI for a disabled behaviour.
			return order.OfType<MonoBehaviour>().Where(s => s.started && !s.gameObject.destroyed).ToArray();
		}

		/// <summary>Calls the most-derived method of that name, whatever its access; Unity's console prints what it throws.</summary>
		static void Send(MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = Message(script.GetType(), message, args.Length);
			if (method == null || script.gameObject.destroyed) {
				return;
			}
			try {
				object result = method.Invoke(script, args);
				if (result is System.Collections.IEnumerator routine) {
					script.StartCoroutine(routine);
				}
			} catch (TargetInvocationException e) {
				Console.WriteLine("Exception in " + script.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}

		static MethodInfo Message(Type type, string name, int arity) {
			string key = type.FullName + "." + name;
			if (!messages.TryGetValue(key, out MethodInfo found)) {
				const BindingFlags declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					found = t.GetMethods(declared).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arity);
				}
				messages[key] = found;
			}
			return found;
		}

		static void DestroyDue() {
			foreach (KeyValuePair<Object, double> due in toDestroy.Where(d => d.Value <= time).ToArray()) {
				toDestroy.Remove(due);
				if (due.Key is GameObject go) {
					Kill(go);
				} else {
					Remove((Component)due.Key);
				}
			}
		}

		static void Kill(GameObject go) {
			if (go.destroyed) {
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Kill(child.gameObject);
			}
			foreach (Component component in go.components.ToArray()) {
				Remove(component);
			}
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove(go);
		}

		static void Remove(Component component) {
			if (component is MonoBehaviour script) {
				Send(script, "OnDestroy");
				script.routines.Clear();
			}
			order.Remove(component);
			if (!(component is Transform)) {
				component.gameObject.components.Remove(component);
			}
		}
	}
}
