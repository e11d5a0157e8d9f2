/*
 * Base for tappable sprite buttons. Start adds a 2D box collider so Unity sends mouse events, and
 * a press or release swaps the sprite between Down and Up.
 */
using UnityEngine;

public class BtnParent : MonoBehaviour {
	public Sprite Down;
	public Sprite Up;
	// Use this for initialization
	protected void Start () {
		this.gameObject.AddComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	protected void Update () {
	
	}
	protected void OnMouseDown ()
	{
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = Down;
	}
	protected void OnMouseUp()
	{
		this.gameObject.GetComponent<SpriteRenderer>().sprite=Up;
	}
}
