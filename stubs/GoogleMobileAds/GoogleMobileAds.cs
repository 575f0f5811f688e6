// Stand-in for the Google Mobile Ads SDK: the request types that the client interfaces name, and
// an interstitial client with no ad network that records and logs what it is asked.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}

namespace GoogleMobileAds.Common
{
	class StubInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		public string adUnitId;
		public bool loaded;

		public void CreateInterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
			Debug.Log ("AdMob interstitial created for " + adUnitId);
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Debug.Log ("AdMob interstitial loaded");
		}

		public bool IsLoaded () { return loaded; }

		public void ShowInterstitial () { Debug.Log ("AdMob interstitial shown"); }

		public void DestroyInterstitial () { loaded = false; }
	}
}
