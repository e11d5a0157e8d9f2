/*
 * Replacement for the iTween plugin's path component (not its code): a named list of nodes,
 * registered when it wakes, that GetPath hands to iTween.MoveTo.
 */
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour {
	public string pathName;
	public Vector3[] nodes;

	private static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	void Awake() {
		paths[pathName] = this;
	}

	public static Vector3[] GetPath(string requestedName) {
		return paths[requestedName].nodes;
	}
}
