// Stand-in for the MoPub ads SDK (MoPub, MoPubAndroid, MoPubManager): each call is logged; there is
// no ad server here, so every banner and interstitial request fires its failed event.
using System;
using UnityEngine;

public enum MoPubAdPosition
{
	TopLeft,
	TopCenter,
	TopRight,
	BottomCenter
}

public static class MoPubManager
{
	public static event Action<float> onAdLoadedEvent;
	public static event Action onAdFailedEvent;
	public static event Action onInterstitialLoadedEvent;
	public static event Action onInterstitialFailedEvent;

	internal static void AdFailed()
	{
		onAdFailedEvent?.Invoke();
	}

	internal static void InterstitialFailed()
	{
		onInterstitialFailedEvent?.Invoke();
	}
}

public static class MoPubAndroid
{
	public static void createBanner(string adUnitId, MoPubAdPosition position)
	{
		Debug.Log("MoPub: banner " + adUnitId + " failed: no ad server");
		// The failed event fires inside this call, before it returns; the MoPub plugin reports
		// results later, from native callbacks. Interstitial requests below do the same.
		MoPubManager.AdFailed();
	}

	static bool bannerShown = true;

	public static void showBanner(bool shouldShow)
	{
		if (bannerShown != shouldShow)
			Debug.Log("MoPub: " + (shouldShow ? "show" : "hide") + " banner");
		bannerShown = shouldShow;
	}

	public static void destroyBanner()
	{
		Debug.Log("MoPub: destroy banner");
	}

	public static void requestInterstitialAd(string adUnitId, string keywords)
	{
		Debug.Log("MoPub: interstitial " + adUnitId + " failed: no ad server");
		MoPubManager.InterstitialFailed();
	}

	public static void showInterstitialAd(string adUnitId)
	{
		Debug.Log("MoPub: no interstitial to show for " + adUnitId);
	}
}

public static class MoPub
{
	public static void destroyBanner()
	{
		MoPubAndroid.destroyBanner();
	}

	public static void requestInterstitialAd(string adUnitId, string keywords)
	{
		MoPubAndroid.requestInterstitialAd(adUnitId, keywords);
	}
}
