// Stand-in for the Heyzap ads SDK: there is no ad network here, so each call prints what was asked and no ad loads.
using System;

public class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int flags) {
		Console.WriteLine("Heyzap: start " + publisherId);
	}

	public static void showMediationTestSuite() {
		Console.WriteLine("Heyzap: mediation test suite");
	}
}

public class HZBannerAd {
	public const string POSITION_TOP = "top";
	public const string POSITION_BOTTOM = "bottom";

	public static void show(string position) {
		Console.WriteLine("Heyzap: banner " + position + " failed to load");
	}
}

public class HZInterstitialAd {
	public static void show(string tag) {
		Console.WriteLine("Heyzap: interstitial " + tag + " failed to load");
	}
}
