// Stand-in for the AdMob plugin component: there is no ad network here, so each call prints what was asked and requests end in their failed-to-load events.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public enum AdSize { Banner }

	public static event Action AdLoaded, AdFailedToLoad, AdOpened, AdClosed, AdLeftApplication;
	public static event Action InterstitialLoaded, InterstitialFailedToLoad, InterstitialOpened, InterstitialClosed, InterstitialLeftApplication;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice) {
		Console.WriteLine("AdMob: create banner " + adUnitId + ", interstitial " + interstitialId);
	}

	public void RequestAd() {
		Console.WriteLine("AdMob: request ad");
		if (AdFailedToLoad != null) AdFailedToLoad();
	}

	public void ShowBanner() {
		Console.WriteLine("AdMob: show banner");
	}

	public void HideBanner() {
		Console.WriteLine("AdMob: hide banner");
	}

	public void RequestInterstitial() {
		Console.WriteLine("AdMob: request interstitial");
		if (InterstitialFailedToLoad != null) InterstitialFailedToLoad();
	}

	public void ShowInterstitial() {
		Console.WriteLine("AdMob: show interstitial");
	}
}
