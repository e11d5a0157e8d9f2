/*
 * Menu button that swaps in the game-over menu art. On release it hides BtnPlay's banner, resets
 * the global time scale to 1 and opens the menu.
 */
using UnityEngine;

public class BtnMenuBackPause : BtnParent {

	// Use this for initialization
	void Start () {
		base.Start ();
		Down=Resources.Load<Sprite>("Image/GameOver/BtnMenuDown");
		Up=Resources.Load<Sprite>("Image/GameOver/BtnMenuUp");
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
		BtnPlay.bannerView.Hide ();
		Time.timeScale = 1;
		Application.LoadLevel ("Menu");
	}
}
