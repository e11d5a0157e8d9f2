/*
 * Plays a one-shot splatter animation. Start picks one of four frame sets at random, Update steps
 * through its frames, and the object destroys itself two seconds after Start.
 */
using UnityEngine;

public class Blood : MonoBehaviour {
	private Sprite[] ArraySpr;
	private SpriteRenderer SprRend;
	private int frame;
	//ANIMATION 
	private float timeMidAnimation;
	private bool flagAnimation=true;
	private float timMidAnimationK=0.1f;

	public void Awake()
	{
		SprRend=GetComponent<SpriteRenderer> ();
	}

	void Start () {
		initSprite ();
		Destroy(this.gameObject,2.0f);

	}
	
	void Update () {
		animationSprite ();
	}
	/// <summary>
	/// The first frame shows on the first Update because flagAnimation starts true. After that a
	/// frame advances each time more than 0.1 s builds up, and the last frame stays on screen.
	/// </summary>
	private void animationSprite()
	{
		
		if (frame <= ArraySpr.Length-1) {
			timeMidAnimation+=Time.deltaTime;
			if(timeMidAnimation>timMidAnimationK)
			{
				timeMidAnimation=0;
				flagAnimation=true;
			}
			if(flagAnimation==true)
			{
				flagAnimation=false;
				SprRend.sprite=ArraySpr[frame];
				frame=frame+1;
			}
		}
	}

	void initSprite()
	{
		// The integer Range excludes its max, so k is 1 to 4.
		int k = Random.Range (1, 5);
		ArraySpr = Resources.LoadAll<Sprite> ("Image/GamePlay/Blood/Blood" + k);
		ArraySpr = new Sprite[ArraySpr.Length];
		for (int i=0; i<ArraySpr.Length; i++) {
			ArraySpr[i]=Resources.Load<Sprite>("Image/GamePlay/Blood/Blood"+k+"/Blood"+k+"-"+i);
		}
			
	}

}
