/*
 * Stand-in for the Unity engine (not Unity's code): the value types and maths the scripts use,
 * Vector2, Vector3, Quaternion, Bounds, Rect, Matrix4x4, Mathf and Random.
 */
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y) : this(x, y, 0) {
		}

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		/// <summary>
		/// Exact comparison, unlike Unity, whose == also counts vectors within about 1e-5 of each
		/// other as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
	}

	public struct Quaternion {
		/// <summary>
		/// Only z is public here; Unity exposes x, y, z and w.
		/// </summary>
		public float z;
		internal float x, y, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos(half) };
		}
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}
	}

	/// <summary>Where a label would be drawn: no renderer here draws it.</summary>
	public struct Rect {
		public Rect(float x, float y, float width, float height) {
		}
	}

	/// <summary>Only carried to GUI.matrix: no renderer here applies it.</summary>
	public struct Matrix4x4 {
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
			return new Matrix4x4();
		}
	}

	public static class Mathf {
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
	}

	public static class Random {
		static readonly System.Random source = new System.Random();

		/// <summary>Excludes max.</summary>
		public static int Range(int min, int max) => min < max ? source.Next(min, max) : min;

		/// <summary>Includes max.</summary>
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);

		public static float RandomRange(float min, float max) => Range(min, max);
	}
}
