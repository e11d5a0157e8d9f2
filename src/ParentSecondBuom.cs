/*
 * Variant of ParentSecond whose object must be left alone. It uses a random Buom sprite set on the
 * Player layer and is simply destroyed at the bottom. When tapped, it spawns the Blood effect,
 * ends the game unless a bonus is live, and removes itself.
 */
using UnityEngine;

public class ParentSecondBuom : ParentSecond {
	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}

	override protected void initSprite(){
		// randBuom is 1 to 9.
		int randBuom = Random.Range(1,10);
		EnemyDie = Resources.Load("Prefabs/Blood") as GameObject;
		Sprite[] tempArraySpr = Resources.LoadAll<Sprite>("Image/GamePlay/Buom/Buom"+randBuom);
		ArraySpr = new Sprite[tempArraySpr.Length];
		for(int i=0;i<ArraySpr.Length;i++){
			ArraySpr[i] = Resources.Load<Sprite>("Image/GamePlay/Buom/Buom"+randBuom+"/Buom"+randBuom+"-"+i);
		}
		SprRend.sortingLayerName = "Player";
		
	}
	override protected void DestroyGameObject(){
		if(transform.position.y < -4.5f ){
			Destroy(gameObject);
		}
	}
	override protected void HitEnemy(){
		if(!VariableStatic.gameOver && Time.timeScale !=0){
			Instantiate(EnemyDie,transform.position, Quaternion.identity);
			if(SceneGame.BONUSLive == false && VariableStatic.gameOver == false){
				VariableStatic.gameOver = true;
				Instantiate(GameOver);
			}
			Destroy(gameObject);
		}
	}

}
