using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using System;

public class ad : MonoBehaviour {

	//interstitial object
	public static InterstitialAd interstitialfirstscreen;

	//bannerview - optionally you can write it in BannerView class
	private BannerView bannerView;

	// Use this for initialization
	void Start () {
		//optimization - so ad wont appear immediatelly when the game starts but after 20 seconds from app load (intro not shown)they need to be 20 seconds after intro begun
		InvokeRepeating ("request", 20f, 0);
		if (interstitialfirstscreen == null) {
			interstitialfirstscreen = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//show directions close the icon as well as the directions - know how to play
	public void closedirections ()
	{
		GameObject.Find ("directions").SetActive (false);
		interstitialfirstscreen.Show ();	
	}

	//the ad
	private void RequestBanner()
	{
		Debug.Log ("wedidit");
		//INITIALIZATION, BANNER SIZE, performance , location
		this.bannerView = new BannerView ("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner,AdPosition.Bottom);
		//AD REQUEST W USER DATA
		AdRequest request = new AdRequest.Builder().Build ();
		//Load banner
		bannerView.LoadAd (request);
		bannerView.OnAdLoaded += HandleOnAdLoaded;
	}

	//if ad is loaded - only show it
	public void HandleOnAdLoaded(object sender, EventArgs args)
	{
		Debug.Log ("bannerloaded");
		bannerView.Show ();
	}

	//once, 20 seconds after start
	private void request()
	{
		//if isnt loaded
		if (!interstitialfirstscreen.IsLoaded()) {
			//initialize the director
			AdRequest request = new AdRequest.Builder ().Build ();
			//LoadAd = ADMOB LIBRARY
			interstitialfirstscreen.LoadAd (request);
			//OnAdClosed = event handler when someone click X so it fires the event free user then delete ad
			interstitialfirstscreen.OnAdClosed += closead;

		}
	}

	//get directions and start method close ad - for release memory
	public void closead (object sender, EventArgs args)
	{
		try{
			interstitialfirstscreen.Destroy ();
			interstitialfirstscreen = null;
		}catch{
		}
	}
}
