namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Platform-specific interstitial operations; create first, then load, and show only after
    /// IsLoaded returns true.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Sets up the ad.
        /// </summary>
        /// <param name="adUnitId">The Ad Unit ID</param>
        void CreateInterstitialAd(String adUnitId);

        /// <summary>
        /// Starts loading the interstitial ad.
        /// </summary>
        /// <param name="request">Ad request parameters.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the ad is loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
