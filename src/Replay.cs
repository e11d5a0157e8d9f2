/*
 * Replay button that freezes game time as soon as it starts and loads the GamePlay scene on
 * release. Its sprites come from Resources, not the inspector.
 */
using UnityEngine;

public class Replay : BtnParent {
	// Use this for initialization
	void Start () {
		base.Start ();
		Time.timeScale=0;
		Down=Resources.Load<Sprite>("Image/GameOver/BtnReplayDown");
		Up=Resources.Load<Sprite>("Image/GameOver/BtnReplayUp");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnMouseDown()
	{
		base.OnMouseDown ();
	}
	private void OnMouseUp()
	{
		base.OnMouseUp ();
		Application.LoadLevel ("GamePlay");
	}
}
