/*
 * Button that turns random backgrounds off, saves that choice and returns to the menu. Its hit
 * test also lets ChangeBg ignore presses and releases on it.
 */
using UnityEngine;

public class BgOk : BtnParent {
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
	/// Strict test against the sprite's bounds centred on the transform, read in Start. For
	/// example, at x 0 with width 2 only points with -1 &lt; x &lt; 1 count.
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
		VariableStatic.randomBg = false;
		PlayerPrefs.SetInt ("randomBg",0);

		Application.LoadLevel ("Menu");
	}
}
