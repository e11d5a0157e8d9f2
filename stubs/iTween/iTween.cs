/*
 * Replacement for the iTween plugin (not its code), written from the scripts' calls: MoveTo takes
 * an object through the nodes of a "path" (or to a "position") over "time" seconds of game time,
 * its progress shaped by the "easetype". It runs as a component of the object, so it ends with it.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInSine, easeInCubic, easeOutCubic, easeInOutCubic }

	private Vector3[] nodes;
	private float duration, elapsed;
	private EaseType ease;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.nodes = args.ContainsKey("path") ? (Vector3[])args["path"] : new[] { target.transform.position, (Vector3)args["position"] };
		tween.duration = Convert.ToSingle(args["time"]);
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.elapsed = 0;
	}

	void Update() {
		if (nodes == null) {
			return;
		}
		elapsed += Time.deltaTime;
		float done = Math.Min(elapsed / duration, 1f);
		transform.position = PointAt(Ease(done));
		if (done >= 1) {
			nodes = null;
		}
	}

	private float Ease(float t) {
		switch (ease) {
			case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
			case EaseType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 3) / 2;
			default: return t;
		}
	}

	/// <summary>The point that far along the polyline through the nodes, by length; 1 is the last node exactly.</summary>
	private Vector3 PointAt(float share) {
		float total = 0;
		for (int i = 1; i < nodes.Length; i++) {
			total += Length(nodes[i] - nodes[i - 1]);
		}
		float left = share * total;
		for (int i = 1; i < nodes.Length && share < 1; i++) {
			float length = Length(nodes[i] - nodes[i - 1]);
			if (left < length) {
				return nodes[i - 1] + (nodes[i] - nodes[i - 1]) * (left / length);
			}
			left -= length;
		}
		return nodes[nodes.Length - 1];
	}

	private static float Length(Vector3 v) {
		return (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
	}
}
