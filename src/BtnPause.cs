/*
 * Pauses the game from a tap on this button's sprite, the Escape key, or the app going into the
 * background. Each path sets Time.timeScale to 0, hides this button's sprite and instantiates the
 * pauseParent prefab. It does so only while the game is not over and time runs at
 * VariableStatic.TimeScale, so a second pause request is ignored. After game over, Escape loads
 * the Menu scene instead.
 */
using UnityEngine;

public class BtnPause : MonoBehaviour {

	public GameObject pauseParent;
	private Bounds bound;
	void Start () {
		bound=gameObject.GetComponent<SpriteRenderer>().sprite.bounds;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)&&!VariableStatic.gameOver)
		{
			Vector3 mouse_pos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
			Vector2 pos =new Vector2(mouse_pos.x,mouse_pos.y);
			if(PositionInRec(pos)&&Time.timeScale==VariableStatic.TimeScale)
			{
			   Time.timeScale=0;
			   GetComponent<SpriteRenderer>().enabled=false;
			   Instantiate(pauseParent);
			}
			
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!VariableStatic.gameOver)
			{
				if(Time.timeScale==VariableStatic.TimeScale)
			    {
			       Time.timeScale=0;
				   GetComponent<SpriteRenderer>().enabled=false;
				   Instantiate(pauseParent);
			    }
			}
			else
			{
				Application.LoadLevel("Menu");
			}
		}
	}
	void OnApplicationPause(bool pause)
	{
	   if(pause&&!VariableStatic.gameOver)
		{
			if(Time.timeScale==VariableStatic.TimeScale)
			{
			  Time.timeScale=0;
			  GetComponent<SpriteRenderer>().enabled=false;
			  Instantiate(pauseParent);
			}
		}
	}
	public bool PositionInRec(Vector2 pos)
	{
		// The hit box is the sprite's size centred on the transform, widened by 0.2 units on each
		// side, with strict bounds; e.g. a 1-unit-wide sprite at x=0 accepts x in (-0.7, 0.7).
		float xMin = transform.position.x-bound.size.x/2-0.2f;
		float xMax = transform.position.x+bound.size.x/2+0.2f;
		float yMin = transform.position.y-bound.size.y/2-0.2f;
		float yMax = transform.position.y+bound.size.y/2+0.2f;
		if((xMin<pos.x && pos.x<xMax)&&(yMin<pos.y && pos.y<yMax))
		return true;
		return false;
	}
}
