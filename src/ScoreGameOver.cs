/*
 * Draws the final score and play time from Score as two labels 40 units apart, in GUI coordinates
 * scaled from a 480 by 800 layout to the screen.
 */
using UnityEngine;

public class ScoreGameOver: MonoBehaviour {
	public GUIStyle gui;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI()
	{
				float xScale = Screen.width / 480f;
				float yScale = Screen.height / 800f;
				GUI.matrix = Matrix4x4.TRS (new Vector3 (0f, 0f, 0f), Quaternion.identity, new Vector3 (xScale,yScale, 1.0f));
				GUI.Label (new Rect (140, 320, 258, 89), "Score : " + Score.score, gui);
				GUI.Label (new Rect (140, 360, 258, 89), "Time : " + Score.timeSecondGame, gui);
		}
}
