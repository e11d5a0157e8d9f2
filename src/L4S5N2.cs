/*
 * Follows the same fixed nine-point zigzag as the left version, at the same linear eight-second
 * pace, shifted to the right.
 */
using UnityEngine;

public class L4S5N2 : ParentSecond {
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
		// Adding 2 to every X moves the zigzag right, e.g. -1.945062 becomes 0.054938 and
		// -0.3334391 becomes 1.6665609. Y is unchanged.
		float offsetX = 2.0f;
		Vector3[] path = {new Vector3 (-1.945062f + offsetX, 4.557003f, 0f),new Vector3 (-0.3334391f + offsetX, 3.07505f, 0f),new Vector3 (-1.870964f + offsetX, 1.926538f, 0f),new Vector3 (-0.277866f + offsetX, 1.018842f, 0f),new Vector3 (-1.85244f + offsetX, -0.0740976f, 0f),new Vector3 (-0.2408171f + offsetX, -1.09294f, 0),new Vector3 (-1.908013f + offsetX, -2.297026f, 0f),new Vector3 (-0.2778659f + offsetX, -3.352916f, 0f),new Vector3 (-2.037684f + offsetX, -4.612576f, 0f)};
		transform.position = path[0];
		iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));
	}
}
