/*
 * Keeps the session score, a high score saved in PlayerPrefs under highScoreA, and a seconds
 * counter, and draws the score and the counter on screen.
 */
using UnityEngine;
using System.Collections;

public class Score : MonoBehaviour {

	public static int score = 0;
	public static int highScore;
	public static int timeSecondGame;

	public GUIStyle gui;

	/// <summary>
	/// Ignored after game over; the high score is written to PlayerPrefs as soon as it is beaten.
	/// </summary>
	public static void AddPoint(){
		if(VariableStatic.gameOver)return;
		score ++;
		if (score > highScore) {
			highScore = score;
			PlayerPrefs.SetInt ("highScoreA", highScore);
		}
	}

	/// <summary>
	/// timeflag stays false during the wait, so Update starts at most one of these at a time and
	/// the counter grows about once per scaled second.
	/// </summary>
	IEnumerator timeGame(){
		timeflag=false;
		yield return new WaitForSeconds(1.0f);
		timeSecondGame++;
		timeflag=true;
	}

	public GameObject soundPerFect;

	bool timeflag=true;
	void Start () {
		score = 0;
		timeSecondGame=0;
		highScore = PlayerPrefs.GetInt ("highScoreA", 0);
	}	
	
	void Update () {
		if(!VariableStatic.gameOver && timeflag){
			StartCoroutine(timeGame());
		}
	}
	void OnDestroy() {
	}
	void OnGUI(){
		// Scales the GUI from a 480 by 800 layout; on a 960 by 1600 screen both factors are 2.
		float widthScreen = Screen.width / 480.0f;
		float heightScreen = Screen.height / 800.0f;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (widthScreen, heightScreen, 1f));

		GUI.Label(new Rect(10,15,258,89), ""+score, this.gui);
		GUI.Label(new Rect(165,15,258,89), "Time: "+timeSecondGame, this.gui);

	}
}
