using System;
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdsManager : MonoBehaviour {
	public static AdsManager Instance;
	public string bannerId = "banner", interstitialId = "interstitial", rewardedId = "rewarded video";
	IBannerClient banner;
	IInterstitialClient interstitial, rewarded;

	void Awake () {
		Instance = this;
		banner = new BannerClient ();
		interstitial = load (interstitialId);
		rewarded = load (rewardedId);
		rewarded.OnAdClosed += rewardedClosed;
	}

	static IInterstitialClient load (string adUnitId) {
		IInterstitialClient ad = new InterstitialClient ();
		ad.CreateInterstitialAd (adUnitId);
		ad.LoadAd (new AdRequest ());
		return ad;
	}

	// Shows the loaded ad, and loads the next one.
	static void show (IInterstitialClient ad) {
		if (ad.IsLoaded ()) {
			ad.ShowInterstitial ();
		}
		ad.LoadAd (new AdRequest ());
	}

	void ShowBanner (AdPosition position) {
		banner.DestroyBannerView ();
		banner.CreateBannerView (bannerId, AdSize.Banner, position);
		banner.LoadAd (new AdRequest ());
		banner.ShowBannerView ();
	}

	public void ShowBannerAtTopLeft () {
		ShowBanner (AdPosition.TopLeft);
	}

	public void ShowBannerAtTop () {
		ShowBanner (AdPosition.Top);
	}

	public void HideBanner () {
		banner.HideBannerView ();
	}

	public void ShowInterstitial () {
		show (interstitial);
	}

	public void ShowAppLovin () {
		ShowInterstitial ();
	}

	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp () {
		ShowInterstitial ();
	}

	public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial () {
		ShowInterstitial ();
	}

	public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp () {
		ShowInterstitial ();
	}

	public void ShowRewardedUnityAppLovin () {
		show (rewarded);
	}

	// The screen that asked for the video sets its flag just before; the reward goes to it once.
	void rewardedClosed (object sender, EventArgs args) {
		if (mainmenu.vidx) {
			mainmenu.vidx = false;
			PlayerPrefs.SetInt ("totalscore", PlayerPrefs.GetInt ("totalscore") + 300);
		}
		if (GUIManager.isadmrevideo) {
			GUIManager.isadmrevideo = false;
			GUIManager.Instance.Scoreads ();
		}
	}
}
