/*
 * Button that opens the background picker scene on release, but only while BtnHelp.flagHelp is
 * false; the sprite swaps either way.
 */
using UnityEngine;

public class BtnBg : BtnParent {
	// Use this for initialization
	void Start () {
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnMouseDown()
	{
		base.OnMouseDown ();
	}
	protected void OnMouseUp()
	{
		base.OnMouseUp ();
		if (!BtnHelp.flagHelp) {
			Application.LoadLevel ("ChangeBg");
		}
	}
}
