// Stand-in for the ad network, which is not rebuilt here: clients behind the game's
// IBannerClient and IInterstitialClient. An ad loads at once; what is shown is printed, and a shown
// interstitial is closed at once, as a person closing it would.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class BannerClient : IBannerClient
{
	public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
	public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
	AdPosition position;

	public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
	{
		this.position = position;
	}

	public void CreateBannerView (string adUnitId, AdSize adSize, int x, int y)
	{
	}

	public void LoadAd (AdRequest request)
	{
		if (OnAdLoaded != null)
			OnAdLoaded (this, EventArgs.Empty);
	}

	public void ShowBannerView ()
	{
		Console.WriteLine ("ad: banner shown at " + position);
	}

	public void HideBannerView ()
	{
		Console.WriteLine ("ad: banner hidden");
	}

	public void DestroyBannerView ()
	{
	}
}

public class InterstitialClient : IInterstitialClient
{
	public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
	public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
	string adUnitId;
	bool loaded;

	public void CreateInterstitialAd (string adUnitId)
	{
		this.adUnitId = adUnitId;
	}

	public void LoadAd (AdRequest request)
	{
		loaded = true;
		if (OnAdLoaded != null)
			OnAdLoaded (this, EventArgs.Empty);
	}

	public bool IsLoaded ()
	{
		return loaded;
	}

	public void ShowInterstitial ()
	{
		loaded = false;
		Console.WriteLine ("ad: " + adUnitId + " shown");
		if (OnAdClosed != null)
			OnAdClosed (this, EventArgs.Empty);
	}

	public void DestroyInterstitial ()
	{
	}
}
