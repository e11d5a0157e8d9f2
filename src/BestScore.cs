/*
 * Draws the best score from Score.highScore in a GUI layout scaled from a 480 by 800 reference to
 * the screen.
 */
using UnityEngine;

public class BestScore : MonoBehaviour {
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
				GUI.matrix = Matrix4x4.TRS (new Vector3 (0f, 0f, 0f), Quaternion.identity, new Vector3 (xScale, yScale, 1.0f));
		GUI.Label (new Rect (140,280,258,89), "BestScore : "+Score.highScore,gui);

	}
	/// <summary>
	/// Sorts in place, largest first, by swapping any larger later element into slot i; for
	/// example, [3,5,1] becomes [5,3,1].
	/// </summary>
	void sortArr(int []mang)
	{
		int temp;
		for(int i=0; i<mang.Length-1; i++)
		{
			for(int j=i+1; j<mang.Length ; j++)
			{
				if(mang[j]>mang[i])
				{
					temp=mang[i];
					mang[i]=mang[j];
					mang[j]=temp;
				}
			}
		}
	}
}
