/*
 * Menu butterfly that flies a 4-second linear path from its spawn point through (-1.2, -3) to the
 * BtnPlay object and is destroyed as the 4 seconds end.
 */
using UnityEngine;

public class BuomMenu4 : BuomMenu {
	
	private GameObject BtnPlay;
	void Start () {
		base.Start();
		initBuom();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
	protected void initBuom()
	{
		BtnPlay=GameObject.Find("BtnPlay");
		Vector3[] path={transform.position, new Vector3(-1.2f, -3,0)
			,BtnPlay.transform.position};
		transform.position=path[0];
		iTween.MoveTo(gameObject, iTween.Hash("path", path,"time",4f,"easetype",iTween.EaseType.linear));
		Destroy(this.gameObject,4);
	}
}
