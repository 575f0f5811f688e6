// Stand-in for the Heyzap ads SDK: no ad network; an interstitial is available once the SDK was
// started, and showing one only logs it.
using UnityEngine;

public class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;

	public static void start (string publisherId, int options)
	{
		started = true;
		Debug.Log ("Heyzap started for " + publisherId);
	}
}

public class HZInterstitialAd
{
	public static bool isAvailable () { return HeyzapAds.started; }

	public static void show () { Debug.Log ("Heyzap interstitial shown"); }
}
