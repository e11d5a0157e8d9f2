using UnityEngine;

public class RePlayPause : BtnParent {
	
	
	// Use this for initialization
	void Start () {
		base.Start();
		Down=Resources.Load<Sprite>("Image/GameOver/BtnReplayDown");
		Up=Resources.Load<Sprite>("Image/GameOver/BtnReplayUp");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		base.OnMouseDown();
		
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		BtnPlay.bannerView.Hide();
		Application.LoadLevel("GamePlay");
	}
}
