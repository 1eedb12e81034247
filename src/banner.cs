using UnityEngine;
using GoogleMobileAds.Api;
public class banner : MonoBehaviour {

	BannerView bannerView;
	
	
	void Start () {
		
		// A smart banner fills the screen width and sits at the top.
		bannerView = new BannerView("YOUR_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Top);
		
		var request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
	
	}

	// The banner goes with this object, so loading the scene again leaves no old banner behind.
	void OnDestroy () {
		bannerView.Destroy ();
	}

}
