using UnityEngine;

public class ParentPause : MonoBehaviour {

	// Use this for initialization
	void Start () {
		BtnPlay.bannerView.Show();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
