/*
 * Share button that, on release, opens the browser on a social feed dialog. The query string
 * carries the game link, title, a caption with score and time, a description, a picture and a
 * redirect, each URL-escaped.
 */
using UnityEngine;


public class BtnShare : BtnParent {

	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	
	private const string linkParameter = "https://play.google.com/store/apps/details?id=com.example.insectgame";
	private const string nameParameter = "I'm playing Game Angry Insect Killer!";
	/// <summary>
	/// A field initializer, so it captures Score.score and Score.timeSecondGame when this component
	/// is created, not when the button is released.
	/// </summary>
	private string captionParameter = "My new SCORE is " + Score.score + " and TIME is " + Score.timeSecondGame;
	private const string descriptionParameter = "I challenge you to overcome my score";
	private const string pictureParameter = "http://i.imgur.com/UMHi2yK.png";
	private const string redirectParameter = "http://www.facebook.com/";
	// Use this for initialization
	void Start () {
		base.Start ();
		Down=Resources.Load<Sprite>("Image/GameOver/ShareDown");
		Up=Resources.Load<Sprite>("Image/GameOver/ShareUp");
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void OnMouseDown()
	{
		base.OnMouseDown ();
	}
	private void OnMouseUp()
	{
		base.OnMouseUp ();
		// Passes the fields as arguments; inside ShareToFacebook the parameters hide the constants
		// of the same names.
		ShareToFacebook (linkParameter, nameParameter, captionParameter, descriptionParameter, pictureParameter, redirectParameter);
	}
	
	/// <summary>
	/// Builds the address by plain joining of strings. Only the values are escaped, so the base URL
	/// and app id go in as they stand.
	/// </summary>
	private void ShareToFacebook( string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter ) {
		Application.OpenURL( FACEBOOK_URL +
		                    "?app_id=" + FACEBOOK_APP_ID +
		                    "&link=" + WWW.EscapeURL(linkParameter) +
		                    "&name=" + WWW.EscapeURL(nameParameter) +
		                    "&caption=" + WWW.EscapeURL(captionParameter) +
		                    "&description=" + WWW.EscapeURL(descriptionParameter) +
		                    "&picture=" + WWW.EscapeURL(pictureParameter) +
		                    "&redirect_uri=" + WWW.EscapeURL(redirectParameter) );
	}
}
