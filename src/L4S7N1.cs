/*
 * Moves the object along a fixed eleven-point looping path on the left over eight seconds at a
 * linear pace.
 */
using UnityEngine;

public class L4S7N1 : ParentSecond {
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
		// Y does not fall steadily. It drops to 1.30 and climbs to 3.49, drops to -1.12 and climbs
		// to 0.64, then drops to -3.66 and climbs to -1.93 before ending at -4.68. So it loops
		// upward three times.
		Vector3[] path = {new Vector3 (-1.945062f, 4.557003f, 0f),new Vector3 (-0.5455154f,1.30132f, 0f),new Vector3 (-1.947247f, 2.275002f, 0f),new Vector3 (-0.4048732f, 3.489622f, 0f),new Vector3 (-0.4627121f, -1.118221f, 0f),new Vector3 (-2.082205f, -0.3663137f, 0),new Vector3 (-0.539831f, 0.6362293f, 0f),new Vector3 (-0.4627124f, -3.663139f, 0f),new Vector3 (-2.024366f, -2.93051f, 0f),new Vector3 (-0.4434326f, -1.927967f, 0f),new Vector3(-2.024366f,-4.68496f,0)};
		transform.position = path[0];
		iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));

	}
}
