/*
 * Toggles the sound setting: Start reads the saved PlayerPrefs value, which defaults to 1 (on),
 * into VariableStatic.SoundGame and shows the matching sprite; each press while BtnHelp.flagHelp
 * is false flips the flag, saves 0 or 1 and swaps the sprite.
 */
using UnityEngine;

public class BtnSoundGame : MonoBehaviour {

	public Sprite On;
	public Sprite Off;
	void Start () {
		On=Resources.Load<Sprite>("Image/Menu/SoundON");
		Off=Resources.Load<Sprite>("Image/Menu/SoundOFF");
		// The collider is added at runtime so that OnMouseDown can fire.
		this.gameObject.AddComponent<BoxCollider2D>();
		VariableStatic.SoundGame=PlayerPrefs.GetInt("SoundGame",1)==1?true:false;
		if(VariableStatic.SoundGame)
		{
			this.gameObject.GetComponent<SpriteRenderer>().sprite= On;
		}
		else
		{
			this.gameObject.GetComponent<SpriteRenderer>().sprite= Off;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
	  if(!BtnHelp.flagHelp)
	  {
		 if(VariableStatic.SoundGame)
		 {
			VariableStatic.SoundGame=false;
			PlayerPrefs.SetInt("SoundGame",0);
		    this.gameObject.GetComponent<SpriteRenderer>().sprite= Off;
		 }
		 else
		 {
			VariableStatic.SoundGame=true;
			PlayerPrefs.SetInt("SoundGame",1);
			this.gameObject.GetComponent<SpriteRenderer>().sprite= On;
		 }
	  }
	}
}
