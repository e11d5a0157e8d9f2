/*
 * Provides a static LogScreen that takes a screen title and does nothing with it.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static void LogScreen(string title){

	}
}
