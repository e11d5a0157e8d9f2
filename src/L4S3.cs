/*
 * Sends the object down an eight-second eased curve from the top to the bottom of the screen. It
 * starts on one side, swings across, and finishes on the other side.
 */
using UnityEngine;

public class L4S3 : ParentSecond {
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
		float x = Random.Range(-1.5f, -1.0f);
		float y = Random.Range(1.0f, 1.5f);
		float z = Random.Range(-1.5f, -1.0f);
		float a = Random.Range(1.5f, 2.5f);
		float b = Random.Range(-2.5f, -1.5f);
		// Int Random.Range excludes the top, so direction is 0 or 1. With 0 it starts on the left,
		// e.g. x = -1.2 runs from (-1.2, 4.5) to (1.2, -4.52); with 1 every X is mirrored.
		int direction = Random.Range(0, 2);
		iTween.EaseType eType = iTween.EaseType.easeInOutCubic;
		if (direction == 0) {
			Vector3[] path = {new Vector3(x, 4.5f, 0),new Vector3(y, a,0),new Vector3(z,b, 0),new Vector3(-x, -4.52f, 0)};
			transform.position=path[0];
			iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));
		} else {
			Vector3[] path = {new Vector3(-x, 4.5f, 0),new Vector3(-y, a,0),new Vector3(-z,b, 0),new Vector3(x, -4.52f, 0)};
			transform.position=path[0];
			iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));
		}

	}
}
