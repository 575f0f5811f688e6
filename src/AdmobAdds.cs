using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Keeps one AdMob interstitial: created once with its ad unit id, and loaded again whenever it
/// is not loaded.
/// </summary>
public class AdmobAdds
{
	public static string adUnitId = "YOUR_ADMOB_INTERSTITIAL_ID";

	private static IGoogleMobileAdsInterstitialClient interstitial;

	public static void Load_Interstitial ()
	{
		if (interstitial == null)
		{
			interstitial = new StubInterstitialClient ();
			interstitial.CreateInterstitialAd (adUnitId);
		}
		if (interstitial.IsLoaded () == false)
		{
			interstitial.LoadAd (new AdRequest ());
		}
	}
}
