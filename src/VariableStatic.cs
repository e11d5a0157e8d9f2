/*
 * Holds static settings and state shared by the game's scripts; TimeScale mirrors Time.timeScale
 * as SceneGame raises it.
 */
using UnityEngine;

public class VariableStatic : MonoBehaviour {

	public static bool gameOver;
	public static bool intiateGameOver;
	public static bool DestroyAudioBg;
	public static bool AudioGame=true;
	public static bool SoundGame=true;

	public static float TimeScale=1.0f;


	public static bool randomBg=true;
	public VariableStatic(){
	}

}
