/*
 * Drops the object down the left half over eight seconds, starting slow and speeding up, through
 * two random bends.
 */
using UnityEngine;

public class L4S4N1 : ParentSecond {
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
		float y = Random.Range(-1.5f, -0.7f);
		float z = Random.Range(-1.4f, -0.7f);
		float a = Random.Range(1.5f, 2.5f);
		float b = Random.Range(-2.5f, -1.5f);
		iTween.EaseType eType = iTween.EaseType.easeInCubic;
		// Start and end share the same X, so the bends at y and z only pull it sideways mid-fall.
		Vector3[] path = {new Vector3(x, 5f, 0),new Vector3(y, a,0),new Vector3(z,b, 0),new Vector3(x, -5f, 0)};
		transform.position = path[0];
		iTween.MoveTo (gameObject, iTween.Hash ("path", path, "time", 8.0f, "easetype", eType));


	}
}
