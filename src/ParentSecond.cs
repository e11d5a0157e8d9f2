/*
 * Shared base for tappable falling enemies. Start reads the sprite bounds, resets blood to 1 and
 * calls the virtual initSprite, which must fill ArraySpr before its length is used. Each Update
 * checks for reaching the bottom, turns the sprite toward its motion, handles new touches and
 * advances the animation. Taps and clicks both end in the virtual HitEnemy.
 */
using UnityEngine;
using System.Collections;

public class ParentSecond : MonoBehaviour {
	private GameObject soundKill1, soundKill2;
	protected GameObject EnemyDie;
	protected Vector3 beginPos;
	protected bool waitRotate = true;
	protected Bounds bound;
	protected Sprite[] ArraySpr;
	protected SpriteRenderer SprRend;
	private int frame = 0;
	private bool flagAnimation = true;
	private float timeMidAnimation = 0;
	private int animationFrames = 16;
	protected float timMidAnimationK = 0.05f;
	protected GameObject GameOver;
	private GameObject BtnPause;
	protected int randBo;
	/// <summary>
	/// Hits left before destruction. Start resets it to 1, and subclasses may raise it afterwards.
	/// </summary>
	protected int blood = 1;

	public void Awake(){
		SprRend =  GetComponent<SpriteRenderer>();
		gameObject.AddComponent<BoxCollider2D>();
	}
	// Use this for initialization
	protected void Start () {
		beginPos = transform.position;
		bound = gameObject.GetComponent<SpriteRenderer>().sprite.bounds;
		blood = 1;
		initSprite();
		animationFrames = ArraySpr.Length;
		GameOver = Resources.Load("Prefabs/GameOver") as GameObject;
		soundKill1 = GameObject.Find("SoundKill1");
		soundKill2 = GameObject.Find("SoundKill2");
		BtnPause = GameObject.Find ("BtnPause");
	}
	
	// Update is called once per frame
	protected void Update () {
		DestroyGameObject();
		if(waitRotate){
			StartCoroutine(WaitRotate());
		}
		touchColider2D();
		animationSprite();
	}

	void AngleChange(){
		Vector3 dir = gameObject.transform.position - beginPos;
		if(dir != Vector3.zero){
			// Adds 90 degrees to the motion angle; e.g. when moving straight down, atan2 gives
			// -90, so the rotation is 0.
			float angle = (Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg) + 90;
			transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		}
	}
	virtual protected void initSprite(){
		// randBo is 1 to 22 and picks both the death effect and the sprite folder.
		randBo = Random.Range(1,23);
		EnemyDie = Resources.Load("Prefabs/EnemyDie/EnemyDie"+randBo) as GameObject;
		Sprite[] tempArraySpr = Resources.LoadAll<Sprite>("Image/GamePlay/Bo/Bo"+randBo);
		// The array gets one slot fewer than the sprites found, and frames are loaded by name as
		// Bo{n}-i in index order.
		ArraySpr = new Sprite[tempArraySpr.Length-1];
		for(int i=0;i<ArraySpr.Length;i++){
			ArraySpr[i] = Resources.Load<Sprite>("Image/GamePlay/Bo/Bo"+randBo+"/Bo"+randBo+"-"+i);
		}
		SprRend.sortingLayerName = "Enemy";
	}
	protected void init1(float lefX, float RigX, float time){
		float tempPosX = Random.RandomRange(lefX, RigX);
		Vector3[] path = {new Vector3(tempPosX, 4.5f,0f),new Vector3(tempPosX, -4.52f, 0)};
		transform.position = path[0];
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",time,"easetype",iTween.EaseType.easeInSine));
	}
	protected void OnMouseDown() {
		if(!VariableStatic.gameOver && Time.timeScale !=0){
			HitEnemy();
		}
	}

	protected void touchColider2D(){
		if(VariableStatic.gameOver == false){
			for(int i = 0; i< Input.touchCount;++i){
				if(Input.GetTouch(i).phase == TouchPhase.Began){
					Vector3 tempPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y));
					Vector2 touchPos = new Vector2(tempPos.x,tempPos.y);
					// Touches on the pause button are ignored. Otherwise the hit counts only when
					// this object's collider is the one found at the touch point.
					if(!BtnPause.GetComponent<BtnPause>().PositionInRec(touchPos) && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)){
						HitEnemy();
					}
				}
			}
		}

	}

	protected void touchEnemy(){
		for(int i = 0; i< Input.touchCount;++i){
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				Vector3 tempPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y));
				Vector2 touchPos = new Vector2(tempPos.x,tempPos.y);
				if(PositionInRec(touchPos)){
					HitEnemy();
				}
			}
		}
	}
	virtual protected void HitEnemy(){
		if(!VariableStatic.gameOver && Time.timeScale !=0){
			if(VariableStatic.SoundGame == true){
				int tempSound = Random.Range(1,3);
				if(tempSound == 1){
					soundKill1.GetComponent<AudioSource>().Play ();
				}else{
					soundKill2.GetComponent<AudioSource>().Play ();
				}
			}
			Score.AddPoint();
			Instantiate(EnemyDie,transform.position, Quaternion.identity);
			blood--;
			if(blood == 0){
				Destroy(gameObject);
			}
		}
	}
	virtual protected void DestroyGameObject(){
		// Paths end at y = -4.52, so this fires at the end of a fall. Without a live bonus it ends
		// the game once, and the object is destroyed only while the game is not over.
		if(transform.position.y < -4.5f){
			if(SceneGame.BONUSLive == false && VariableStatic.gameOver == false){
				VariableStatic.gameOver = true;
				Instantiate(GameOver);
			}
			if(!VariableStatic.gameOver){
				Destroy(gameObject);
			}
		}
	}

	protected IEnumerator WaitRotate(){
		beginPos = transform.position;
		waitRotate = false;
		// waitRotate blocks new coroutines until this one finishes, so the direction is measured
		// between samples about one frame apart.
		yield return new WaitForSeconds(Time.deltaTime);
		AngleChange();
		waitRotate = true;
	}
	void animationSprite(){
		timeMidAnimation += Time.deltaTime;
		// With the default 0.05 s, the frame advances about 20 times per second. flagAnimation
		// starts true, so frame 0 is shown on the first Update.
		if(timeMidAnimation > timMidAnimationK ){
			timeMidAnimation = 0;
			flagAnimation = true;
		}
		if(flagAnimation ){
			flagAnimation = false;
			SprRend.sprite = ArraySpr[frame];
			frame++;
			if(frame == animationFrames){
				frame=0;
			}

		}

	}


	public bool PositionInRec(Vector2 pos){
		// Axis-aligned box centred on the current position and sized from the sprite bounds read
		// in Start; the edges are exclusive.
		float lowX = transform.position.x - bound.size.x/2;
		float maxX = transform.position.x + bound.size.x/2;
		float lowY = transform.position.y - bound.size.y/2;
		float maxY = transform.position.y + bound.size.y/2;
		
		if(lowX < pos.x && pos.x < maxX && lowY < pos.y && pos.y < maxY){
			return true;
		}
		
		
		return false;
	}
}
