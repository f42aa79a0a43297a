// Stand-in for the ad and store services (AdMob, Chartboost, Heyzap and the store links): not
// rebuilt; each call writes one console line of what it would show or open.
using UnityEngine;

public static class AdMob {
	public static void showInterstitial () {
		Debug.Log("ad: AdMob interstitial");
	}
}

public static class AdNetwork {
	public static void showChartboost (string location) {
		Debug.Log("ad: Chartboost " + location);
	}

	public static void moreAppsLink () {
		Debug.Log("store: more apps");
	}

	public static void SendFeedbackMail () {
		Debug.Log("mail: feedback");
	}
}

public static class AdNetworkID_Android {
	/// <summary>
	/// A blank placeholder, no real id.
	/// </summary>
	public static string HEYZAP_PUBLISHER_ID = "";

	public static void LoadAdNetworks () {
		Debug.Log("ad: networks loaded");
	}
}

public static class HeyzapAds {
	public static void start (string publisherId, int options) {
		Debug.Log("ad: Heyzap started");
	}
}

public static class HZInterstitialAd {
	public static void fetch (string tag) {
		Debug.Log("ad: Heyzap fetch " + tag);
	}

	public static void show (string tag) {
		Debug.Log("ad: Heyzap interstitial " + tag);
	}
}
