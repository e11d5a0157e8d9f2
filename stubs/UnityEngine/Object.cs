/*
 * Stand-in for the Unity engine (not Unity's code): its object model, as the game's scripts call it.
 * Objects, GameObjects, Components, Transforms and MonoBehaviours with their coroutines; the frame
 * loop that sends the messages is Engine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		public static Object Instantiate(Object original) {
			// Only GameObjects can be cloned here: a component passed in throws
			// InvalidCastException, where Unity clones its object and returns the copy's
			// component.
			return Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject clone = source.Clone(source.name + "(Clone)", position - source.transform.position);
			clone.transform.rotation = rotation;
			Engine.Wake(clone);
			return clone;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t) {
			if (obj != null) {
				Engine.DestroyLater(obj, t);
			}
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool live, destroyed;

		public GameObject(string name) {
			this.name = name;
			Attach(transform);
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			Attach(component);
			component.Added();
			if (live) {
				Engine.Wake(component);
			}
			return component;
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(o => o.tag == tag).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.FirstOrDefault(o => o.tag == tag);
		}

		void Attach(Component component) {
			component.gameObject = this;
			components.Add(component);
		}

		internal GameObject Clone(string cloneName, Vector3 shift) {
			GameObject clone = new GameObject(cloneName);
			clone.tag = tag;
			clone.transform.position = transform.position + shift;
			clone.transform.rotation = transform.rotation;
			foreach (Component component in components.Where(c => !(c is Transform))) {
				clone.Attach(component.Copy());
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone(child.name, shift).transform.parent = clone.transform;
			}
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name {
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		internal virtual void Added() {
		}

		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component {
		/// <summary>
		/// A plain world position: moving a parent leaves its children where they are, unlike
		/// Unity, where children follow their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class MonoBehaviour : Component {
		internal readonly List<Routine> routines = new List<Routine>();
		internal bool started;

		public void StartCoroutine(IEnumerator routine) {
			Routine running = new Routine(routine);
			if (running.Step()) {
				routines.Add(running);
			}
		}

		/// <summary>A new instance of the script, so its field initializers run, with the original's public fields.</summary>
		internal override Component Copy() {
			// Only public fields are carried over, and references to other objects still point at
			// the originals; Unity also copies serialized private fields and redirects references
			// inside the cloned hierarchy to the copies.
			Component copy = (Component)Activator.CreateInstance(GetType());
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
					field.SetValue(copy, field.GetValue(this));
				}
			}
			return copy;
		}

		internal void ResumeRoutines() {
			foreach (Routine routine in routines.ToArray()) {
				if (routine.Due() && !routine.Step()) {
					routines.Remove(routine);
				}
			}
		}
	}

	internal class Routine {
		readonly IEnumerator steps;
		double wakeAt;
		int yieldFrame;

		internal Routine(IEnumerator steps) {
			this.steps = steps;
		}

		internal bool Due() {
			return Engine.frame > yieldFrame && Engine.time >= wakeAt;
		}

		/// <summary>Runs to the next yield; false once the routine has ended.</summary>
		internal bool Step() {
			if (!steps.MoveNext()) {
				return false;
			}
			yieldFrame = Engine.frame;
			wakeAt = Engine.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0);
			return true;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
