/*
 * Menu play button: Start restores normal time and shows the shared bottom banner, creating and
 * loading it only on the first Start per run because the static flag stays false afterwards. It
 * also logs the Menu screen; releasing the button hides the banner and loads GamePlay unless
 * BtnHelp.flagHelp is set.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class BtnPlay : BtnParent {
	public static BannerView bannerView;
	public static bool flagBanner=true;
	void Start () {
		base.Start();
		Time.timeScale=1;
	    if(flagBanner)
		{
		  RequestBanner();
		  flagBanner=false;
		}		
		bannerView.Show();
		GoogleAnalytics.LogScreen("Menu");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		base.OnMouseDown();
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		if(!BtnHelp.flagHelp)
		{
			bannerView.Hide();
		    Application.LoadLevel("GamePlay");
		}
	}
	private void RequestBanner()
    {
		string adUnitId="YOUR_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest request= new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
     }
}
