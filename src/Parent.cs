/*
 * Base behaviour for falling targets. Start caches the sprite bounds, adds a BoxCollider2D and
 * loads the Blood and GameOver prefabs; subclasses then call an init method that starts an iTween
 * path from y=4.5 down to y=-4.52. Each Update checks whether the object has fallen out, refreshes
 * its facing and tests new touches against its collider. A hit scores a point, spawns blood and
 * removes the object once its hit count reaches zero.
 */
using UnityEngine;
using System.Collections;

public class Parent : MonoBehaviour {
    protected Bounds bound;
	protected Vector3 beginPos;
	protected GameObject Blood;
	protected bool waitRotate=true;
	private GameObject GameOver;
	/// <summary>
	/// Hits left before destruction; Start resets it to 1, so a subclass that wants more hits must
	/// set it after base.Start.
	/// </summary>
	protected int blood=1;
	
	protected void Start()
	{
		beginPos= transform.position;
        Blood=Resources.Load("Prefabs/Blood") as GameObject;
		this.gameObject.AddComponent<BoxCollider2D>();
		bound=gameObject.GetComponent<SpriteRenderer>().sprite.bounds;
		blood=1;
	   GameOver=Resources.Load("Prefabs/GameOver") as GameObject;
	}
	
	protected void Update () {
		DestroyGameObject();
	   if(waitRotate)
		   StartCoroutine(WaitRotate());
		touchColider2D();
	}
	
	private void AngleChange()
	{
		var rotation 	=	gameObject.transform.position-beginPos;
		// A zero displacement is skipped, so an object that has not moved keeps its last heading.
		if(rotation != Vector3.zero)
		{
			float angle		=	Mathf.Atan2(rotation.y, rotation.x)*Mathf.Rad2Deg+90;
			transform.rotation=Quaternion.AngleAxis(angle, Vector3.forward);
		}
	}
	protected void init1(float lefX, float RigX,float time)
	{
		float PosX=UnityEngine.Random.RandomRange(lefX, RigX);
		// The end y of -4.52 lies below the -4.5 cutoff in DestroyGameObject, so an object that is
		// never hit is removed on arrival.
		Vector3[] path ={new Vector3(PosX, 4.5f, 0), new Vector3(PosX, -4.52f,0)};
		transform.position=path[0];
		iTween.MoveTo(gameObject, iTween.Hash("path", path,"time",time,"easetype",iTween.EaseType.linear));
	}
	protected void init2(float lefX, float RigX,float time)
	{
		float PosX=UnityEngine.Random.RandomRange(lefX, RigX);
		// The end x comes from the same range shifted 0.01 to the left, so the fall can slant
		// slightly.
		float PosX2=UnityEngine.Random.RandomRange(lefX-0.01f, RigX-0.01f);
		Vector3[] path ={new Vector3(PosX, 4.5f, 0), new Vector3(PosX2, -4.52f,0)};
		transform.position=path[0];
		iTween.MoveTo(gameObject, iTween.Hash("path", path,"time",time,"easetype",iTween.EaseType.linear));
	}
	protected void initBonus3()
	{
		float PosX1=UnityEngine.Random.RandomRange(-2.4f,-1.5f);
		float PosY1=UnityEngine.Random.RandomRange(1.5f, 2.2f);
		float PosX2=UnityEngine.Random.RandomRange(-2.2f,-1.5f);
		float PosY2=UnityEngine.Random.RandomRange(1.5f, 2.5f);
		float PosY3=UnityEngine.Random.RandomRange(-2.5f, -1.5f);
		// Integer Range(0,2) gives 0 or 1, which picks a zigzag or its left-right mirror. For 0
		// the path starts at x in [-2.4,-1.5], swings right to x = PosY1 in [1.5,2.2], goes back
		// to x in [-2.2,-1.5] and ends at -PosX1 in [1.5,2.4].
		int rand = UnityEngine.Random.Range(0,2);
		if(rand==0)
		{
			Vector3[] path ={new Vector3(PosX1, 4.5f, 0), new Vector3(PosY1, PosY2,0),new Vector3(PosX2, PosY3,0),
				new Vector3(-PosX1, -4.52f,0)};
				transform.position=path[0];
			    iTween.MoveTo(gameObject, iTween.Hash("path", path,"time",2f,"easetype",iTween.EaseType.linear));
		}
		else
		{
			Vector3[] path ={new Vector3(-PosX1, 4.5f, 0), new Vector3(-PosY1, PosY2,0),new Vector3(-PosX2, PosY3,0),
				new Vector3(PosX1, -4.52f,0)};
				transform.position=path[0];
			    iTween.MoveTo(gameObject, iTween.Hash("path", path,"time",2f,"easetype",iTween.EaseType.linear));
		}
		
	}
	protected void OnMouseDown()
	{
		HitEnemy();
	}
	protected void RaycastTouch()
	{
		
		for(int i=0;i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
			    
				Vector3 pos=Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				pos.z=0;
				RaycastHit2D hitObj= Physics2D.Raycast(pos,new Vector2(0,1),0.001f);				
				if(hitObj.collider!=null)
				{
					 Debug.Log("I'm hitting " + hitObj.collider.name);
					 HitEnemy();
				}
			}
		}
		
	}
	protected void touchColider2D()
	{
		for(int i=0;i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				
				Vector3 pos=Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y));
				Vector2 posV2=new Vector2(pos.x,pos.y);
				// OverlapPoint returns a single collider at the point, and the touch counts only
				// when that collider is this object's own.
				if(GetComponent<Collider2D>()==Physics2D.OverlapPoint(posV2))
				{
					
					HitEnemy();
				}
			}
		}
	}
	protected void LineCastTouch()
	{
		for(int i=0;i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				
				Vector3 pos=Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				pos.z=0;			
				Vector3 pos2 = pos-new Vector3(0.01f,0.01f,0);
				if(Physics2D.Linecast(pos,pos2))
				{
					HitEnemy();
				}
				
			}
		}
	}
	protected void touchEnemy()
	{
		for(int i=0; i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				Vector3 pos=Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y));
				Vector2 posV2=new Vector2(pos.x,pos.y);
				// This uses the cached sprite rectangle centred on the transform, with no padding,
				// rather than the collider.
				if(PositionInRec(posV2))
				{
					HitEnemy();
				}
			}
		}
	}
	protected virtual void HitEnemy()
	{
		Score.AddPoint();
        Instantiate(Blood,transform.position,Quaternion.identity);
		// Each hit scores, even when the object survives it.
		blood--;
		if(blood==0)
		Destroy(this.gameObject);
	}
	protected void DestroyGameObject()
	{
		if(transform.position.y<-4.5f)
		{
			// While a bonus is live, an escaped object is only removed. Otherwise the first one to
			// escape sets gameOver and spawns the GameOver prefab, and the flag stops later ones
			// from spawning another.
			if(!SceneGame.BONUSLive)
			{
				if(!VariableStatic.gameOver)
				{
					VariableStatic.gameOver=true;
					
					Instantiate(GameOver);
				}
			}
			Destroy(this.gameObject);
		}
			
	}
	/// <summary>
	/// Records the position, waits about one frame's time, then aims along the displacement;
	/// waitRotate stays false meanwhile, so Update starts no second copy.
	/// </summary>
	protected IEnumerator WaitRotate()
	{
		beginPos= transform.position;
		waitRotate=false;
		yield return new WaitForSeconds(Time.deltaTime);
		AngleChange();
		waitRotate=true;
	}
	
	public bool PositionInRec(Vector2 pos)
	{
		// The comparisons are strict, so a point exactly on an edge misses.
		float xMin = transform.position.x-bound.size.x/2;
		float xMax = transform.position.x+bound.size.x/2;
		float yMin = transform.position.y-bound.size.y/2;
		float yMax = transform.position.y+bound.size.y/2;
		if((xMin<pos.x && pos.x<xMax)&&(yMin<pos.y && pos.y<yMax))
		return true;
		return false;
	}
}
