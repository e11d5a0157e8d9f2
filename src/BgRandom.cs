/*
 * Button that turns random backgrounds on, saves 1 under randomBg for BgGamePlay to read, and
 * returns to the menu. Its hit test also lets ChangeBg ignore presses and releases on it.
 */
using UnityEngine;

public class BgRandom : BtnParent {
	private Bounds bound;
	// Use this for initialization
	void Start () {
		base.Start ();
		bound=this.gameObject.GetComponent<SpriteRenderer>().sprite.bounds;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Strict test against the sprite's bounds centred on the transform; edge points count as
	/// outside.
	/// </summary>
	public bool PositionInRec(Vector2 pos)
	{
		float leftPosX = this.transform.position.x - bound.size.x/2;
		float rightPosX = this.transform.position.x + bound.size.x/2;
		float leftPosY = this.transform.position.y - bound.size.y/2;
		float rightPosY = this.transform.position.y + bound.size.y/2;
		
		if ((leftPosX < pos.x && pos.x < rightPosX) && (leftPosY < pos.y && pos.y < rightPosY)) {
			return true;
		}
		return false;
	}

	private void OnMouseDown()
	{
		base.OnMouseDown ();
	}
	private void OnMouseUp()
	{
		base.OnMouseUp ();
		VariableStatic.randomBg = true;
		PlayerPrefs.SetInt ("randomBg",1);

		Application.LoadLevel ("Menu");
	}
}
