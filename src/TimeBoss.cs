/*
 * Self-destroying progress-bar animation that plays its frames across roughly 5 seconds.
 */
using UnityEngine;

public class TimeBoss : MonoBehaviour {
	private Sprite[] ArraySpr;
	private SpriteRenderer SprRend;
	private int frame = 0;

	private bool flagAnimation = true;
	private float timeMidAnimation = 0;
	private float timMidAnimationK = 0.05f;
	private float timeSecondDestroy = 5;

	public void Awake(){
		SprRend =  GetComponent<SpriteRenderer>();
	}

	// Use this for initialization
	void Start () {
		initSprite();
	}
	
	// Update is called once per frame
	void Update () {
		animationSprite();
	}
	void initSprite(){
		// Counts the folder's sprites, then loads progress_bars_i by index so the frames stay
		// ordered.
		Sprite[] tempArraySpr = Resources.LoadAll<Sprite>("Image/GamePlay/TimeProcessing");
		ArraySpr = new Sprite[tempArraySpr.Length];
		for(int i=0;i<ArraySpr.Length;i++){
			ArraySpr[i] = Resources.Load<Sprite>("Image/GamePlay/TimeProcessing/progress_bars_"+i);
		}
		// The frame time spreads the frames over the lifetime, e.g. 20 frames give 0.25 s each;
		// Destroy is scheduled once the sprites are loaded.
		timMidAnimationK = timeSecondDestroy/ArraySpr.Length;
		Destroy(gameObject, timeSecondDestroy);
	}
	void animationSprite(){
		timeMidAnimation += Time.deltaTime;
		if(timeMidAnimation > timMidAnimationK ){
			timeMidAnimation = 0;
			flagAnimation = true;
		}
		if(flagAnimation ){
			flagAnimation = false;
			SprRend.sprite = ArraySpr[frame];
			frame++;
			// Wraps to frame 0 after the last frame.
			if(frame == ArraySpr.Length){
				frame=0;
			}
		}
	}
}
