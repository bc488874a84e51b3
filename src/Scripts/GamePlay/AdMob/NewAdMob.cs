/*
 * Shows a banner ad and an interstitial through the AdMobPlugin on the same object, and reacts to
 * the plugin's static ad events. Start builds the banner from the two ID constants, requests a
 * banner ad, shows it and requests an interstitial. OnEnable subscribes every handler and
 * OnDisable hides the banner and removes them all again. Most handlers only log; the two load
 * handlers display the banner or the interstitial as soon as one arrives.
 */
using UnityEngine;

[RequireComponent(typeof(AdMobPlugin))]
public class NewAdMob : MonoBehaviour
{
    private const string AD_UNIT_ID = "YOUR_AD_UNIT_ID";
    private const string INTERSTITIAL_ID = "YOUR_INTERSTITIAL_ID";
    private AdMobPlugin admob;

    private void Start()
    {
        admob = GetComponent<AdMobPlugin>();
        // The banner is created before RequestAd and ShowBanner act on it; HandleAdLoaded shows it
        // again once the requested ad loads.
        admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.Banner, false, INTERSTITIAL_ID, false);
        admob.RequestAd();
        admob.ShowBanner();
        admob.RequestInterstitial();
    }

    void OnEnable()
    {

        // Unity runs OnEnable before Start, so these subscriptions are in place before the first
        // ad requests are sent.
        AdMobPlugin.AdClosed += HandleAdClosed;
        AdMobPlugin.AdFailedToLoad += HandleAdFailedToLoad;
        AdMobPlugin.AdLeftApplication += HandleAdLeftApplication;
        AdMobPlugin.AdOpened += HandleAdOpened;
        AdMobPlugin.InterstitialClosed += HandleInterstitialClosed;
        AdMobPlugin.InterstitialFailedToLoad += HandleInterstitialFailedToLoad;
        AdMobPlugin.InterstitialLeftApplication += HandleInterstitialLeftApplication;
        AdMobPlugin.InterstitialOpened += HandleInterstitialOpened;

        AdMobPlugin.AdLoaded += HandleAdLoaded;
        AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
    }

    void OnDisable()
    {
        // The events are static, so without these removals a disabled or destroyed instance would
        // still receive them.
        admob.HideBanner();
        AdMobPlugin.AdLoaded -= HandleAdLoaded;
        AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;

        AdMobPlugin.AdClosed -= HandleAdClosed;
        AdMobPlugin.AdFailedToLoad -= HandleAdFailedToLoad;
        AdMobPlugin.AdLeftApplication -= HandleAdLeftApplication;
        AdMobPlugin.AdOpened -= HandleAdOpened;
        AdMobPlugin.InterstitialClosed -= HandleInterstitialClosed;
        AdMobPlugin.InterstitialFailedToLoad -= HandleInterstitialFailedToLoad;
        AdMobPlugin.InterstitialLeftApplication -= HandleInterstitialLeftApplication;
        AdMobPlugin.InterstitialOpened -= HandleInterstitialOpened;
    }

    void HandleAdFailedToLoad()
    {
        Debug.Log("AdFailedToLoad");
    }

    void HandleAdClosed()
    {
        Debug.Log("AdClosed");
    }

    void HandleAdLeftApplication()
    {
        Debug.Log("AdLeftApplication");
    }

    void HandleAdOpened()
    {
        Debug.Log("AdOpened");
    }

    void HandleInterstitialFailedToLoad()
    {
        Debug.Log("InterstitialFailedToLoad");
    }

    void HandleInterstitialClosed()
    {
        Debug.Log("InterstitialClosed");
    }

    void HandleInterstitialLeftApplication()
    {
        Debug.Log("InterstitialLeftApplication");
    }

    void HandleInterstitialOpened()
    {
        Debug.Log("InterstitialOpened");
    }

    // banner ad loaded
    void HandleAdLoaded()
    {
        admob.ShowBanner();
    }
    // interstitial loaded
    void HandleInterstitialLoaded()
    {
        // Each interstitial is shown the moment it finishes loading rather than held for a later
        // point.
        admob.ShowInterstitial();
    }

}
