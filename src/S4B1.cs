using UnityEngine;

public class S4B1 : ParentSecond {
	// Use this for initialization
	void Start () {
		base.Start();
		Vector3[] path = 
		{new Vector3(-2.3f, 4.5f,0f),new Vector3(-1,0, 0f),new Vector3(-2.3f, -4.52f, 0f)};
		transform.position = path[0];
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",8,"easetype",iTween.EaseType.easeInSine));
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}

	void OnMouseDown() {
		base.OnMouseDown();
	}
}
