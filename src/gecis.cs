using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour {

	InterstitialAd reklamObjesi;
	
	void Start () {
		// The ad unit ID string is passed as is.
		reklamObjesi = new InterstitialAd("YOUR_AD_UNIT_ID");
		AdRequest request = new AdRequest.Builder().Build();
		reklamObjesi.LoadAd(request);
		StartCoroutine(ReklamiGoster());
	}
	
	/// <summary>
	/// Polls once per frame until loaded; a failed load keeps it waiting until the object is
	/// destroyed.
	/// </summary>
	IEnumerator ReklamiGoster()
	{
		while(!reklamObjesi.IsLoaded())
		{
			yield return null;
		}
		reklamObjesi.Show();
	}

	// The ad goes with this object, so each level load leaves no old interstitial behind.
	void OnDestroy () {
		reklamObjesi.Destroy();
	}
}
