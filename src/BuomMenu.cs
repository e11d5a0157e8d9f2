/*
 * Plays a sprite flipbook and turns the object to face its direction of travel. Start picks one of
 * the folders Buom1 to Buom9 at random and loads its frames in index order. Update moves to the
 * next frame whenever more than timMidAnimationK seconds (0.05 by default) have accumulated,
 * wrapping back to frame 0. Subclasses move the object, and the heading comes from its position
 * sampled across a short wait.
 */
using UnityEngine;
using System.Collections;

public class BuomMenu : MonoBehaviour {
	protected Vector3 beginPos;
	protected Sprite[] ArraySpr;
	protected SpriteRenderer SprRend;
	private int frame;
	private float timeMidAnimation;
	protected bool waitRotate=true;
	private bool flagAnimation=true;
    protected float timMidAnimationK=0.05f;
	
	public void Awake()
	{
		SprRend=GetComponent<SpriteRenderer>();
	}
	protected void Start()
	{
	   initSprite();
	}
	protected void Update () {
		animationSprite();
		// waitRotate is false while the coroutine runs, so only one sampling runs at a time.
		if(waitRotate)
		StartCoroutine(WaitRotate());
	}
	private void animationSprite()
	{
		timeMidAnimation+=Time.deltaTime;
		if(timeMidAnimation>timMidAnimationK)
		{
			timeMidAnimation=0;
			flagAnimation=true;
		}
		if(flagAnimation)
		{
			
			flagAnimation=false;
			SprRend.sprite=ArraySpr[frame];
			frame++;
			if(frame==ArraySpr.Length)
		    frame=0;
			
		}
	}
	void initSprite()
	{
		int rand=UnityEngine.Random.Range(1,10);
		Sprite[] arraySprTemp=Resources.LoadAll<Sprite>("Image/GamePlay/Buom/Buom"+rand);
		// The LoadAll count only sizes the array; frames are then loaded by name, so they must be
		// numbered from -0 to -(n-1).
		ArraySpr=new Sprite[arraySprTemp.Length];
		for(int i=0;i<ArraySpr.Length;i++)
		{
			ArraySpr[i]=Resources.Load<Sprite>("Image/GamePlay/Buom/Buom"+rand+"/Buom"+rand+"-"+i);
		}
	}
	protected IEnumerator WaitRotate()
	{
		beginPos= transform.position;
		waitRotate=false;
		yield return new WaitForSeconds(Time.deltaTime);
		AngleChange();
		waitRotate=true;
	}
	
	private void AngleChange()
	{
		var rotation 	=	gameObject.transform.position-beginPos;
		if(rotation != Vector3.zero)
		{
			// Atan2 measures the heading from +x; adding 90 turns the sprite to match, e.g. moving
			// straight down (0,-1) gives -90+90 = 0.
			float angle		=	Mathf.Atan2(rotation.y, rotation.x)*Mathf.Rad2Deg+90;
			transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
		}
	}
}
