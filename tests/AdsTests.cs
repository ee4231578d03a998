using Xunit;

public class AdsTests : Game
{
	[Fact]
	public void banner_positions_and_interstitials_reload_after_each_show ()
	{
		start ();
		Assert.Contains ("ad: banner shown at Top\n", run ("click AdsManager.ShowBannerAtTop"));
		Assert.Contains ("ad: banner shown at TopLeft", run ("click AdsManager.ShowBannerAtTopLeft"));
		Assert.Contains ("ad: banner hidden", run ("click AdsManager.HideBanner"));
		string said = run ("click AdsManager.ShowInterstitial", "click AdsManager.ShowAppLovin", "click AdsManager.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp",
			"click AdsManager.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial", "click AdsManager.PauseAd_Unity_Heyzapp_admob_applovin_Startapp");
		Assert.Equal (5, count (said, "ad: interstitial shown"));
	}
}
