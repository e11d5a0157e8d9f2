using UnityEngine;

public class S4B3 : ParentSecond {
	// Use this for initialization
	void Start () {
		base.Start();
		transform.position = new Vector3 (0f,4.5f,0f);
		beginPos = transform.position;
		iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(0f,-4.52f,0.0f),"time",8,"easetype",iTween.EaseType.easeInSine));
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
	void OnMouseDown() {
		base.OnMouseDown();
	}
}
