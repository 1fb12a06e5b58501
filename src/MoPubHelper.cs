/*
 * Static wrappers around the MoPub Android plugin for one top-centred banner and for interstitials
 * by ad unit ID; hiding and showing only toggle the banner created earlier.
 */
using UnityEngine;
using System;

public class MoPubHelper
{
	public static void createBanner (string mopubID)
	{
		MoPubAndroid.createBanner (mopubID, MoPubAdPosition.TopCenter);
	}
	public static void hideBanner ()
	{
		MoPubAndroid.showBanner (false);
	}
	public static void showBanner ()
	{
		MoPubAndroid.showBanner (true);
	}
	public static void BannerDestroy ()
	{
		MoPubAndroid.destroyBanner ();
	}
	public static void requestInterstitial (string adUnitId, Action oninterstitialloaded)
	{
		MoPubAndroid.requestInterstitialAd (adUnitId, string.Empty);
	}

	public static void showInterstitial (string adUnitId)
	{
		MoPubAndroid.showInterstitialAd (adUnitId);
	}

	public static void interstitialDidDismiss ()
	{
	}

}
