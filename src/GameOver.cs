/*
 * On entering game over, shows the interstitial ad if it has loaded. It then turns off the box
 * colliders of every object tagged Enemy or Buom so they stop taking taps, so each tagged object
 * needs a BoxCollider2D.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	private GameObject[] Enemy;
	private GameObject[] Buom;
	// Use this for initialization
	void Start () {
		if (SceneGame.interstitial.IsLoaded ()) {
			SceneGame.interstitial.Show ();
		}
		Enemy = GameObject.FindGameObjectsWithTag ("Enemy");
		for (int i=0; i<Enemy.Length; i++) {
			Enemy[i].GetComponent<BoxCollider2D>().enabled=false;
		}
		Buom = GameObject.FindGameObjectsWithTag ("Buom");
		for (int i=0; i<Buom.Length; i++) {
			Buom[i].GetComponent<BoxCollider2D>().enabled=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
