/*
 * Sets the play-scene background, and its -st companion on Bgstt, from ChangeBg.frameBg. It first
 * draws a random index from 0 to 6 when the saved randomBg setting is on.
 */
using UnityEngine;

public class BgGamePlay : MonoBehaviour {
	public GameObject Bgstt;
	// Use this for initialization
	void Start () {
		// A missing key defaults to 1, so random backgrounds stay on until a choice is saved.
		VariableStatic.randomBg = PlayerPrefs.GetInt ("randomBg", 1) == 1;
		if (VariableStatic.randomBg) {
			ChangeBg.frameBg = Random.Range (0, 7);
			GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Image/Bg/Background_0"+ChangeBg.frameBg);
			Bgstt.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Image/Bg/Background_0"+ChangeBg.frameBg+"-st");
		} else {
			GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Image/Bg/Background_0"+ChangeBg.frameBg);
			Bgstt.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Image/Bg/Background_0"+ChangeBg.frameBg+"-st");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
