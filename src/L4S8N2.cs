/*
 * Moves the object down the right side along the eleven-point looping path over eight seconds at a
 * linear pace.
 */
using UnityEngine;

public class L4S8N2 : ParentSecond {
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
		// These are the left looping path's points with X negated, mirroring it across x = 0. Y,
		// including the three climbs back up, is identical.
		Vector3[] path = {new Vector3 (1.945062f, 4.557003f, 0f),new Vector3 (0.5455154f , 1.30132f, 0f),new Vector3 (1.947247f, 2.275002f, 0f),new Vector3 (0.4048732f, 3.489622f, 0f),new Vector3 (0.4627121f, -1.118221f, 0f),new Vector3 (2.082205f, -0.3663137f, 0),new Vector3 (0.539831f, 0.6362293f, 0f),new Vector3 (0.4627124f, -3.663139f, 0f),new Vector3 (2.024366f, -2.93051f, 0f),new Vector3 (0.4434326f, -1.927967f, 0f),new Vector3(2.024366f, -4.68496f,0)};
		transform.position = path[0];
		iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));
	}
}
