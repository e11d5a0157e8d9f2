/*
 * Moves the object down the right side along the fixed nine-point zigzag over eight seconds, at a
 * linear pace.
 */
using UnityEngine;

public class L4S6N2 : ParentSecond {
	// Use this for initialization
	void Start () {
		base.Start ();
		init ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}
	protected void init(){
		iTween.EaseType eType =iTween.EaseType.linear;
		// These are the left zigzag's points with X negated rather than shifted, mirroring it
		// across x = 0, so X alternates near 1.9 and 0.3.
		Vector3[] path = {new Vector3 (1.945062f, 4.557003f, 0f),new Vector3 (0.3334391f, 3.07505f, 0f),new Vector3 (1.870964f, 1.926538f, 0f),new Vector3 (0.277866f, 1.018842f, 0f),new Vector3 (1.85244f, -0.0740976f, 0f),new Vector3 (0.2408171f, -1.09294f, 0),new Vector3 (1.908013f, -2.297026f, 0f),new Vector3 (0.2778659f, -3.352916f, 0f),new Vector3 (2.037684f, -4.612576f, 0f)};
		transform.position = path[0];
		iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));
	}
}
