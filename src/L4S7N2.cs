/*
 * Follows the same eleven-point looping path as the left version, shifted right, with the same
 * linear eight-second timing.
 */
using UnityEngine;

public class L4S7N2 : ParentSecond {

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
		// Every X gets 2 added, e.g. -2.082205 becomes -0.082205 and -0.4048732 becomes 1.5951268.
		// The three upward loops in Y stay as they were.
		float offsetX = 2.0f;
		Vector3[] path = {new Vector3 (-1.945062f + offsetX, 4.557003f, 0f),new Vector3 (-0.5455154f + offsetX ,1.30132f, 0f),new Vector3 (-1.947247f + offsetX, 2.275002f, 0f),new Vector3 (-0.4048732f + offsetX, 3.489622f, 0f),new Vector3 (-0.4627121f + offsetX, -1.118221f, 0f),new Vector3 (-2.082205f + offsetX, -0.3663137f, 0),new Vector3 (-0.539831f + offsetX, 0.6362293f, 0f),new Vector3 (-0.4627124f + offsetX, -3.663139f, 0f),new Vector3 (-2.024366f + offsetX, -2.93051f, 0f),new Vector3 (-0.4434326f + offsetX, -1.927967f, 0f),new Vector3(-2.024366f + offsetX,-4.68496f,0)};
		transform.position = path[0];
		iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));
	}
}
