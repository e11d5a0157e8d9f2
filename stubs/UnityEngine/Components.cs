/*
 * Stand-in for the Unity engine (not Unity's code): the built-in components the scripts use and the
 * 2D physics queries over them. Nothing is drawn or heard: a renderer, a camera and an audio
 * source keep only their state.
 */
using System;
using System.Linq;

namespace UnityEngine {
	public class Sprite : Object {
		public Bounds bounds;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public bool enabled = true;
		public string sortingLayerName = "Default";
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Pause() {
			isPlaying = false;
		}
	}

	public class Camera : Component {
		public float aspect = (float)Screen.width / Screen.height;
		internal float orthographicSize = 5;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return transform.position + new Vector3((position.x * 2 / Screen.width - 1) * orthographicSize * aspect,
				(position.y * 2 / Screen.height - 1) * orthographicSize, position.z);
		}
	}

	public class Collider2D : Component {
		public bool enabled = true;
		internal Vector3 size;

		/// <summary>Where along the segment from a to b it first enters the box, from 0 to 1, or -1 if it misses.</summary>
		internal float Enter(Vector2 a, Vector2 b) {
			float enter = 0, leave = 1;
			float[] from = { a.x, a.y }, step = { b.x - a.x, b.y - a.y };
			float[] low = { transform.position.x - size.x / 2, transform.position.y - size.y / 2 };
			for (int axis = 0; axis < 2; axis++) {
				float high = low[axis] + (axis == 0 ? size.x : size.y);
				if (step[axis] == 0) {
					if (from[axis] < low[axis] || from[axis] > high) {
						return -1;
					}
					continue;
				}
				float t1 = (low[axis] - from[axis]) / step[axis], t2 = (high - from[axis]) / step[axis];
				enter = Math.Max(enter, Math.Min(t1, t2));
				leave = Math.Min(leave, Math.Max(t1, t2));
			}
			return enter <= leave ? enter : -1;
		}
	}

	/// <summary>Sized from the sprite's bounds when added, centred on the object.</summary>
	public class BoxCollider2D : Collider2D {
		internal override void Added() {
			size = GetComponent<SpriteRenderer>()?.sprite?.bounds.size ?? Vector3.zero;
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D {
		/// <summary>The newest enabled collider under the point.</summary>
		public static Collider2D OverlapPoint(Vector2 point) {
			return Colliders().LastOrDefault(c => c.Enter(point, point) == 0);
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) {
			return Linecast(origin, new Vector2(origin.x + direction.x * distance, origin.y + direction.y * distance));
		}

		/// <summary>The first enabled collider the segment meets.</summary>
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end) {
			Collider2D first = Colliders().Where(c => c.Enter(start, end) >= 0).OrderBy(c => c.Enter(start, end)).FirstOrDefault();
			return new RaycastHit2D { collider = first };
		}

		static Collider2D[] Colliders() {
			return Engine.objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToArray();
		}
	}
}
