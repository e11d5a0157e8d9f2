/*
 * Lets the player swipe sideways through seven backgrounds. A press and a release outside both
 * buttons are compared in screen pixels, and the chosen index lives in the static frameBg so other
 * scenes can read it. Escape returns to the menu.
 */
using UnityEngine;

public class ChangeBg : MonoBehaviour {

	private float Delta;
	private float x1, x2;
	private int DeltaX =20;
	public GameObject BgOk;
	public GameObject BgRandom;
	/// <summary>
	/// Static, so the choice outlives this scene; BgGamePlay reads it and may overwrite it.
	/// </summary>
	public static int frameBg=0;
	protected SpriteRenderer SprRend;
	private Sprite[] ArraySpr;
	public void Awake()
	{
		SprRend=this.gameObject.GetComponent<SpriteRenderer>();
	}
	void Start () {
		ArraySpr = new Sprite[7];
		for(int i=0;i<ArraySpr.Length;i++)
		{
			ArraySpr[i]=Resources.Load<Sprite>("Image/Bg/Background_0"+i);
		}
		// Shows whatever index frameBg already holds, such as one BgGamePlay picked at random.
		SprRend.sprite=ArraySpr[frameBg];
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0) )
		{
			Vector3 worldPos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
			Vector2 pos=new Vector2(worldPos.x,worldPos.y);
			if(!BgOk.GetComponent<BgOk>().PositionInRec(pos)&& !BgRandom.GetComponent<BgRandom>().PositionInRec(pos))
			{
				x1=Input.mousePosition.x;
			}
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			Vector3 worldPos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
			Vector2 pos=new Vector2(worldPos.x,worldPos.y);
			if(!BgOk.GetComponent<BgOk>().PositionInRec(pos)&& !BgRandom.GetComponent<BgRandom>().PositionInRec(pos))
			{
				x2=Input.mousePosition.x;
				// For example, a press at x 300 and a release at 250 give -50, below -20, so the
				// next background shows. A move of 20 pixels or less changes nothing.
				Delta=x2-x1;
				Debug.Log(Delta);
				if(Delta > DeltaX)
				{
					frameBg--;
					if(frameBg < 0)
					{
						frameBg=ArraySpr.Length-1;
					}
					
					SprRend.sprite=ArraySpr[frameBg];
				}
				if(Delta < -DeltaX)
				{
					frameBg++;
					if(frameBg == ArraySpr.Length)
					{
						frameBg=0;
					}
					
					SprRend.sprite=ArraySpr[frameBg];
				}
			}
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("Menu");
		}
	}
}
