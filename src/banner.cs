using UnityEngine;
using GoogleMobileAds.Api;
public class banner : MonoBehaviour {

	
	
	
	void Start () {
		
		// A smart banner fills the screen width and sits at the top.
		BannerView bannerView = new BannerView("YOUR_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Top);
		
		var request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
	
	}

}
