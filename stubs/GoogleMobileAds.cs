// Stand-in for the Google Mobile Ads plug-in: the GoogleMobileAds.Api classes the scripts call, handing
// on to the platform client interfaces in src/GoogleMobileAds/Common, and one plain ad service that
// implements them. There is no ad network here: an ad loads at once and "shows" by printing.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		readonly string name;
		AdSize(string name) { this.name = name; }
		public static readonly AdSize SmartBanner = new AdSize("smart banner");
		public override string ToString() => name;
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = new AdService();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => client.CreateBannerView(adUnitId, adSize, position);

		public void LoadAd(AdRequest request) => client.LoadAd(request);

		public void Destroy() => client.DestroyBannerView();
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client = new AdService();

		public InterstitialAd(string adUnitId) => client.CreateInterstitialAd(adUnitId);

		public void LoadAd(AdRequest request) => client.LoadAd(request);

		public bool IsLoaded() => client.IsLoaded();

		public void Show() => client.ShowInterstitial();

		public void Destroy() => client.DestroyInterstitial();
	}
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	internal class AdService : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		string adUnitId, banner;
		bool loaded;

		public void CreateBannerView(String adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			banner = adSize + " at " + position;
		}

		public void CreateInterstitialAd(String adUnitId) => this.adUnitId = adUnitId;

		// A banner shows itself once loaded; an interstitial waits for ShowInterstitial.
		public void LoadAd(AdRequest request)
		{
			loaded = true;
			if (banner != null) ShowBannerView();
		}

		public bool IsLoaded() => loaded;

		public void ShowBannerView() => Console.WriteLine("ad: banner " + banner + " for " + adUnitId);

		public void ShowInterstitial()
		{
			if (loaded) Console.WriteLine("ad: interstitial for " + adUnitId);
		}

		public void HideBannerView() => Console.WriteLine("ad: banner hidden");

		public void DestroyBannerView()
		{
			loaded = false;
			Console.WriteLine("ad: banner destroyed");
		}

		public void DestroyInterstitial() => loaded = false;
	}
}
