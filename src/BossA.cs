/*
 * Boss enemy built on ParentSecond. Start spawns the TimeBoss countdown, sets the hit count
 * (blood) by SceneGame.LEVEL and starts that level's iTween path. Update then counts the seconds
 * the boss has been alive. When a hit brings blood to zero, the elapsed time becomes bonus score,
 * level-end flags are set and SceneGame.BONUS is incremented.
 */
using UnityEngine;

public class BossA : ParentSecond {
	public GameObject TimeBoss;
	private float timeBossBonus;
	// Use this for initialization
	void Start () {
		// base.Start resets blood to 1, so the per-level values below must be set after it.
		base.Start();
		// The countdown destroys itself after 5 seconds, which matches the last bonus bracket in
		// addTimeBoss.
		Instantiate(TimeBoss);
		timeBossBonus = 0;
		if(SceneGame.LEVEL==1){
			blood = 20;
			init1(0,0,10);
			
		}else if(SceneGame.LEVEL==2){
			blood = 30;
			init2(-2.0f, 2.0f, 8.0f);
		}else if(SceneGame.LEVEL==3){
			blood = 40;
			initBossLV3();
		}else if(SceneGame.LEVEL==4){
			blood = 50;
			initBossLV4();
		}
	}

	override protected void initSprite(){
		Sprite[] tempArraySpr;
		// LoadAll only counts the frames. Each frame is then loaded by name as Boss{LEVEL}-i, so
		// the array follows index order.
		tempArraySpr = Resources.LoadAll<Sprite>("Image/GamePlay/Boss/Boss"+SceneGame.LEVEL);
		EnemyDie = Resources.Load("Prefabs/Blood") as GameObject;
		ArraySpr = new Sprite[tempArraySpr.Length];
		for(int i=0;i<ArraySpr.Length;i++){
			ArraySpr[i] = Resources.Load<Sprite>("Image/GamePlay/Boss/Boss"+SceneGame.LEVEL+"/Boss"+SceneGame.LEVEL+"-"+i);
		}
		SprRend.sortingLayerName = "Enemy";
	}


	protected void init1(float lefX, float RigX, float time){
		float tempPosX = Random.RandomRange(lefX, RigX);
		Vector3[] path = {new Vector3(tempPosX, 4.5f,0f),new Vector3(tempPosX, -4.52f, 0f)};
		transform.position = path[0];
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",time,"easetype",iTween.EaseType.easeInSine));
	}
	protected void init2(float lefX, float RigX, float time){
		float tempPosX = Random.RandomRange(lefX, RigX);
		// The end x comes from the same range shifted 0.01 left, so the fall may drift sideways.
		float tempPosXEnd = Random.RandomRange(lefX - 0.01f , RigX - 0.01f);
		Vector3[] path = {new Vector3(tempPosX, 4.5f,0f),new Vector3(tempPosXEnd, -4.52f, 0f)};
		transform.position = path[0];
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",time,"easetype",iTween.EaseType.easeInSine));
	}
	protected void initBossLV3(){
		float tempPos1X = Random.RandomRange(-2.4f, -1.5f);
		float tempPos1Y = Random.RandomRange(1.5f, 2.2f);
		float tempPos2X = Random.RandomRange(2.0f, 2.5f);
		float tempPos2Y = Random.RandomRange(-2.2f,-1.5f);
		float tempPos3X = Random.RandomRange(-0.2f, 0.2f);
		float tempPos3Y = Random.RandomRange(1.5f, 2.2f);
		float tempPos4X = Random.RandomRange(-2.5f, -2f);

		// Int Range excludes the top, so randWay is 0 or 1; branch 1 negates each x, mirroring the
		// path.
		int randWay = Random.Range(0,2);
		if(randWay==0){
			Vector3[] path = 
			{new Vector3(tempPos1X, 4.5f,0f),
				new Vector3(tempPos1Y, tempPos2X, 0f),
				new Vector3(tempPos2Y, tempPos3X, 0f),
				new Vector3(tempPos3Y, tempPos4X, 0f),
				new Vector3(tempPos1X, -4.52f, 0f)};
			transform.position = path[0];
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time", 20,"easetype",iTween.EaseType.easeInSine));
		}else{

			Vector3[] path = 
			{new Vector3(-tempPos1X, 4.5f,0f),
				new Vector3(-tempPos1Y, tempPos2X, 0f),
				new Vector3(-tempPos2Y, tempPos3X, 0f),
				new Vector3(-tempPos3Y, tempPos4X, 0f),
				new Vector3(-tempPos1X, -4.52f, 0f)};
			transform.position = path[0];
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",20,"easetype",iTween.EaseType.easeInSine));
		}
		
	}

	/// <summary>
	/// Fixed 11-point zigzag down the screen, with every x shifted right by tempLeftX.
	/// </summary>
	protected void initBossLV4(){
		iTween.EaseType itweenType = iTween.EaseType.easeInSine;
		float tempLeftX  = 1.2f;
		Vector3[] path = 
		{new Vector3(-1.945062f + tempLeftX, 4.557003f,0f),
			new Vector3(-0.5455154f + tempLeftX, 1.30132f, 0f),
			new Vector3(-1.947247f + tempLeftX, 2.275002f, 0f),
			new Vector3(-0.4048732f + tempLeftX, 3.489622f, 0f),
			new Vector3(-0.4627121f + tempLeftX, -1.118221f, 0f),
			new Vector3(-2.082205f + tempLeftX, -0.3663137f, 0f),
			new Vector3(-0.539831f + tempLeftX, 0.6362293f, 0f),
			new Vector3(-0.4627124f + tempLeftX, -3.663139f, 0f),
			new Vector3(-2.024366f + tempLeftX, -2.93051f, 0f),
			new Vector3(-0.4434326f + tempLeftX, -1.927967f, 0f),
			new Vector3(-2.024366f + tempLeftX, -4.68496f, 0f)};
		transform.position = path[0];
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",20,"easetype",itweenType));
	}

	// Update is called once per frame
	void Update () {
		base.Update();
		// Seconds since Start, scored by addTimeBoss on death.
		timeBossBonus += Time.deltaTime;
	}

	void OnMouseDown() {
		base.OnMouseDown();
	}
	/// <summary>
	/// Destroy in the base is deferred to the end of the frame, so this still runs after the final
	/// hit. blood only reaches 0 here if the base actually decremented it.
	/// </summary>
	override protected void HitEnemy(){
		base.HitEnemy();
		if(blood == 0){
			addTimeBoss(timeBossBonus);
			if(SceneGame.LEVEL == 1){
				SceneGame.LEVEL1 = 0;
				SceneGame.endLEVEL1 = true;
			}
			if(SceneGame.LEVEL == 2){
				SceneGame.LEVEL1 = 0;
				SceneGame.endLEVEL2 = true;
			}
			if(SceneGame.LEVEL == 3){
				SceneGame.endLEVEL3 = true;
			}
			SceneGame.BONUS ++;
		}
	}

	/// <summary>
	/// Gives 50 points for a kill within 1 s and 10 less per extra second, e.g. 2.5 s gives 30.
	/// Past 5 s nothing is added.
	/// </summary>
	void addTimeBoss(float time){
		if(time <= 1){
			Score.score += 50;
		}
		else if (time >1 && time <=2){
			Score.score += 40;
		}
		else if (time >2 && time <=3){
			Score.score += 30;
		}
		else if (time >3 && time <=4){
			Score.score += 20;
		}
		else if (time >4 && time <=5){
			Score.score += 10;
		}
	}
}
