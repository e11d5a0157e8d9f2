/*
 * Object spawned in levels 2 and 3 that ends the game when tapped; its hit and escape handling
 * come from ParentSecondBuom. Start picks a path by SceneGame.LEVEL: a straight fall in level 2,
 * or a curved cross-screen path in level 3. Both are shortened to 2 seconds when SceneGame.BONUS
 * equals the level number.
 */
using UnityEngine;

public class Buom : ParentSecondBuom {
	// Use this for initialization
	void Start () {
		base.Start();
		if(SceneGame.LEVEL == 2 ){
			if(SceneGame.BONUS ==  2){
				init2(-2.0f, 2.0f, 2.0f);
			}else{
				// Outside a bonus round, a higher SceneGame.LEVEL1 speeds the fall: 10, 9.8, 9.6,
				// 9.3 and 9 seconds for values 0 to 4. Any other value starts no movement.
				float fallTime = 10;
				if(SceneGame.LEVEL1 == 0){
					init2(-2.0f, 2.0f, fallTime );
				}else if(SceneGame.LEVEL1 == 1){
					init2(-2.0f, 2.0f, fallTime-0.2f );
				}else if(SceneGame.LEVEL1 == 2){
					init2(-2.0f, 2.0f, fallTime-0.4f );
				}else if(SceneGame.LEVEL1 == 3){
					init2(-2.0f, 2.0f, fallTime-0.7f );
				}else if(SceneGame.LEVEL1 == 4){
					init2(-2.0f, 2.0f, fallTime-1f );
				}
			}
		}
		// Levels other than 2 and 3 start no path here.
		if(SceneGame.LEVEL == 3){
			if(SceneGame.BONUS == 3){
				initBonus3();
			}else{
				initBuom();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
	/// <summary>
	/// Curved 10-second path that ends at the mirror of its start x, e.g. starting at x = -2 it
	/// leaves at x = 2. randWay, 0 or 1, picks which side it enters from.
	/// </summary>
	protected void initBuom(){
		float tempPos1X = Random.RandomRange(-2.4f, -1.5f);
		float tempPos1Y = Random.RandomRange(1.5f, 2.2f);
		float tempPos2X = Random.RandomRange(-2.2f,-1.5f);
		float tempPos2Y = Random.RandomRange(1.5f, 2.5f);
		float tempPos3X = Random.RandomRange(-2.5f, -1.5f);
		
		int randWay = Random.Range(0,2);
		if(randWay==0){
			Vector3[] path = 
			{new Vector3(tempPos1X, 4.5f,0f),
				new Vector3(tempPos1Y, tempPos2Y, 0f),
				new Vector3(tempPos2X, tempPos3X, 0f),
				new Vector3(-tempPos1X, -4.52f, 0f)};
			transform.position = path[0];
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time", 10,"easetype",iTween.EaseType.easeInSine));
		}else{
			
			Vector3[] path = 
			{new Vector3(-tempPos1X, 4.5f,0f),
				new Vector3(-tempPos1Y, tempPos2Y, 0f),
				new Vector3(-tempPos2X, tempPos3X, 0f),
				new Vector3(tempPos1X, -4.52f, 0f)};
			transform.position = path[0];
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",10,"easetype",iTween.EaseType.easeInSine));
		}
	}
	protected void init2(float lefX, float RigX, float time){
		float tempPosX = Random.RandomRange(lefX, RigX);
		// The end x is drawn from the start range shifted 0.01 left.
		float tempPosXEnd = Random.RandomRange(lefX - 0.01f , RigX - 0.01f);
		Vector3[] path = {new Vector3(tempPosX, 4.5f,0f),new Vector3(tempPosXEnd, -4.52f, 0f)};
		transform.position = path[0];
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",time,"easetype",iTween.EaseType.easeInSine));
	}
	/// <summary>
	/// Same shape as initBuom but completed in 2 seconds.
	/// </summary>
	protected void initBonus3(){
		float tempPos1X = Random.RandomRange(-2.4f, -1.5f);
		float tempPos1Y = Random.RandomRange(1.5f, 2.2f);
		float tempPos2X = Random.RandomRange(-2.2f,-1.5f);
		float tempPos2Y = Random.RandomRange(1.5f, 2.5f);
		float tempPos3X = Random.RandomRange(-2.5f, -1.5f);
		
		int randWay = Random.Range(0,2);
		if(randWay==0){
			Vector3[] path = 
			{new Vector3(tempPos1X, 4.5f,0f),
				new Vector3(tempPos1Y, tempPos2Y, 0f),
				new Vector3(tempPos2X, tempPos3X, 0f),
				new Vector3(-tempPos1X, -4.52f, 0f)};
			transform.position = path[0];
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time", 2,"easetype",iTween.EaseType.easeInSine));
		}else{
			
			Vector3[] path = 
			{new Vector3(-tempPos1X, 4.5f,0f),
				new Vector3(-tempPos1Y, tempPos2Y, 0f),
				new Vector3(-tempPos2X, tempPos3X, 0f),
				new Vector3(tempPos1X, -4.52f, 0f)};
			transform.position = path[0];
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",2,"easetype",iTween.EaseType.easeInSine));
		}
	}
}
