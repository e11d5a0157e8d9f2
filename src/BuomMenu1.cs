/*
 * Menu butterfly that flies for 4 seconds along a linear iTween path from its spawn point through
 * (-1.2, 0) to the object named BtnPlay. It then spawns the BuomMenu prefab at the button's
 * position and destroys itself; a scene object named BtnPlay must exist.
 */
using UnityEngine;
using System.Collections;

public class BuomMenu1 : BuomMenu {
	public GameObject BuomMenu;
	private GameObject BtnPlay;
	// Use this for initialization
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
		Vector3[] path={transform.position, new Vector3(-1.2f, 0,0)
			,BtnPlay.transform.position};
		transform.position=path[0];
		iTween.MoveTo(gameObject, iTween.Hash("path", path,"time",4f,"easetype",iTween.EaseType.linear));
		StartCoroutine(WaitBuomMenu());
	}
	private IEnumerator WaitBuomMenu()
	{
		yield return new WaitForSeconds(4f);
		Instantiate(BuomMenu, BtnPlay.transform.position,Quaternion.identity);
		Destroy(this.gameObject);
	}
	
}
