/*
 * Resume button of the pause overlay. Start disables the BoxCollider2D of each object tagged Enemy
 * or Buom so taps cannot hit them while paused. Releasing the button, or pressing Escape while
 * time is frozen and the game is not over, restores VariableStatic.TimeScale and hides the banner.
 * It also shows the pause button again, re-enables those colliders and destroys the overlay's
 * parent object.
 */
using UnityEngine;

public class Resume : BtnParent {
    private GameObject[] Enemy;
	private GameObject[] Buom;
	private GameObject btnPause;
	// Use this for initialization
	void Start () {
		base.Start();
		Down=Resources.Load<Sprite>("Image/Menu/BtnPlayDown");
		Up=Resources.Load<Sprite>("Image/Menu/BtnPlayUp");
		// The pause button is found by tag, so its object must carry the BtnPause tag.
		btnPause=GameObject.FindGameObjectWithTag("BtnPause");
		Enemy=GameObject.FindGameObjectsWithTag("Enemy");
		for(int i=0;i<Enemy.Length;i++)
		{
			Enemy[i].GetComponent<BoxCollider2D>().enabled=false;
		}
		Buom=GameObject.FindGameObjectsWithTag("Buom");
		for(int i=0;i<Buom.Length;i++)
		{
			Buom[i].GetComponent<BoxCollider2D>().enabled=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!VariableStatic.gameOver)
			{
				// Escape acts only while time is still frozen, so once play has resumed it does
				// nothing here.
				if(Time.timeScale==0)
			    {
			        Time.timeScale=VariableStatic.TimeScale;
					BtnPlay.bannerView.Hide();
				    btnPause.GetComponent<SpriteRenderer>().enabled=true;
					for(int i=0;i<Enemy.Length;i++)
				 {
					Enemy[i].GetComponent<BoxCollider2D>().enabled=true;
				 }
				for(int i=0;i<Buom.Length;i++)
				 {
					Buom[i].GetComponent<BoxCollider2D>().enabled=true;
				 }
					// Destroying the parent removes the whole overlay, this button included.
					Destroy(transform.parent.gameObject);
			    }
			}
		}
	}
	void OnMouseDown()
	{
		base.OnMouseDown();
		
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		BtnPlay.bannerView.Hide();
		    Time.timeScale=VariableStatic.TimeScale;
		    btnPause.GetComponent<SpriteRenderer>().enabled=true;
		for(int i=0;i<Enemy.Length;i++)
		 {
			Enemy[i].GetComponent<BoxCollider2D>().enabled=true;
		 }
		for(int i=0;i<Buom.Length;i++)
		 {
			Buom[i].GetComponent<BoxCollider2D>().enabled=true;
		 }
	    Destroy(transform.parent.gameObject);
	}
}
