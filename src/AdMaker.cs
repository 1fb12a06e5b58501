/*
 * Owns one persistent AdMob smart banner and drives MoPub banners and interstitials through static
 * methods and flags. Start fetches a remote interstitial frequency. A shared counter, advanced by
 * InterstitialEventOccured and checked by CallInterstitial, decides when to request and show
 * interstitials. MoPub handlers are attached before each request and detach themselves on the
 * first result.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class AdMaker : MonoBehaviour {
	public static bool isAdLoaded = false;
	public static bool interstitialVisible;
	public static int interstitialCounter;
	public static bool isInterstitialLoaded;
	public static bool isStaticInterstitialLoaded;
	public static bool bCallCreateBanner;
	public static bool bCallExitBanner;
	public static AdMaker _instance;
	public static bool bExitBannerCallLock;

	/// <summary>
	/// Only the first instance persists across scenes and builds the smart banner; later copies are
	/// destroyed at once.
	/// </summary>
	void Awake() {
		if (!_instance){
			DontDestroyOnLoad(gameObject);
			_instance = this;

			CreateSmartBanner();
		} else {
			DestroyImmediate(gameObject);
		}

		bCallCreateBanner = false;
	}

	void Start(){
		StartCoroutine(FetchInterstitFreq());
	}

	private static BannerView smartBannerView;

	/// <summary>
	/// The banner is loaded and then hidden, so it appears only through ToggleSmartBanner, which
	/// needs this to have run first.
	/// </summary>
	public static void CreateSmartBanner(){
		if(DeviceSize.isPhone()){
			smartBannerView = new BannerView (GameConstants.ADMOB_ANDROID_SMARTBANNER_PHONE, AdSize.SmartBanner, AdPosition.Top);
		} else {
			smartBannerView = new BannerView (GameConstants.ADMOB_ANDROID_SMARTBANNER_TAB, AdSize.SmartBanner, AdPosition.Top);
		}

		AdRequest request = new AdRequest.Builder().Build();
		smartBannerView.LoadAd(request);
		smartBannerView.Hide();
	}

	public static void ToggleSmartBanner(bool show){
		if(show){
			smartBannerView.Show();
		}
		else{
			smartBannerView.Hide();
		}
	}

	/// <summary>
	/// Any current MoPub banner is destroyed first, and the new one stays hidden until ToggleBanner
	/// shows it.
	/// </summary>
	public static void CreateBanner(){

		MoPub.destroyBanner();
		string id = string.Empty;

		MoPubManager.onAdLoadedEvent += HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent += HandleonAdFailedEvent;

		if(DeviceSize.isPhone()){
			Debug.Log("isPhone");
			id = GameConstants.MOPUB_ANDROID_PHONE_BANNER_ID;
		}
		else{
			Debug.Log("isTab");
			id = GameConstants.MOPUB_ANDROID_TAB_BANNER_ID;
		}

		MoPubHelper.createBanner (id);
		MoPubHelper.hideBanner ();
	}

	/// <summary>
	/// Leaves the new banner visible and clears both exit flags, so Update will hide it while the
	/// Intro scene is loaded.
	/// </summary>
	public static void CreateExitBanner(){
		
		MoPub.destroyBanner();
		string id = string.Empty;
		
		MoPubManager.onAdLoadedEvent += HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent += HandleonAdFailedEvent;
		
		if(DeviceSize.isPhone()){
			Debug.Log("isPhone");
			id = GameConstants.MOPUB_ANDROID_PHONE_EXIT_ID;
		}
		else{
			Debug.Log("isTab");
			id = GameConstants.MOPUB_ANDROID_TAB_EXIT_ID;
		}
		
		MoPubHelper.createBanner (id);
		bCallExitBanner = false;
		bExitBannerCallLock = false;
	}

	public static void ShowExitBanner(){
		MoPubHelper.showBanner();
		Debug.Log("Ad Shown");
	}

	public static void HideExitBanner(){
		MoPubHelper.hideBanner();
	}

	public static void ToggleBanner(bool show){
		if(show){
			MoPubHelper.showBanner();
		}
		else{
			MoPubHelper.hideBanner();
		}
	}

	/// <summary>
	/// Each handler detaches both of them, so a pair added by a create call reacts to one result
	/// only.
	/// </summary>
	private static void HandleonAdFailedEvent ()
	{
		MoPubManager.onAdLoadedEvent -= HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent -= HandleonAdFailedEvent;
	}

	private static void HandleonAdLoadedEvent(float height)
	{
		MoPubManager.onAdLoadedEvent -= HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent -= HandleonAdFailedEvent;
	}

	/// <summary>
	/// With intersFrequency 5, the fourth call requests an interstitial so it can load before the
	/// fifth call, when CallInterstitial can show it.
	/// </summary>
	public static void InterstitialEventOccured(){
		interstitialCounter++;
		YoyoImageCache.yoyoCounter++;
		Debug.Log("IntersCounter: " + interstitialCounter);
		if(interstitialCounter == (GameConstants.intersFrequency-1)){
			MoPubManager.onInterstitialLoadedEvent += HandleonInterstitialLoadedEvent;
			MoPubManager.onInterstitialFailedEvent += HandleonInterstitialFailedEvent;

			MoPubHelper.requestInterstitial (
				DeviceSize.isPhone () ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID, null);
		}
	}

	/// <summary>
	/// The counter resets to 0 even when nothing has loaded, so a failed load skips that turn.
	/// </summary>
	public static void CallInterstitial(){
		if(interstitialCounter == GameConstants.intersFrequency){
			Debug.Log("Entering Counter=Freq");
			if(isInterstitialLoaded){
				Debug.Log("Entering interLoaded");
				MoPubHelper.showInterstitial(
					DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID);

				isInterstitialLoaded = false;
			}

			interstitialCounter = 0;
		}
	}

	private static void HandleonInterstitialFailedEvent ()
	{
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
		// Clearing the flag makes CallInterstitial skip showing on its next turn.
		isInterstitialLoaded = false;
	}

	private static void HandleonInterstitialLoadedEvent()
	{
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
		isInterstitialLoaded = true;
	}

	/// <summary>
	/// A network error, a missing field or a non-integer interstitial_freq leaves
	/// GameConstants.intersFrequency unchanged.
	/// </summary>
	IEnumerator FetchInterstitFreq(){
		
		WWW req = new WWW(GameConstants.Interstitial_Frequency_Link);
		yield return req;
		
		if(req.error == null)
		{
			Hashtable reqData = (Hashtable) MiniJSONModified.jsonDecode(req.text);
			Hashtable result = reqData["result"] as Hashtable;
			
			if(result != null)
			{
				int newFreq = GameConstants.intersFrequency;
				
				if(result["interstitial_freq"] != null){
					bool isInt = int.TryParse(result["interstitial_freq"].ToString().Trim(), out newFreq);
					if(isInt){
						GameConstants.intersFrequency = newFreq;
						Debug.Log("New Freq is: " + GameConstants.intersFrequency);
					}
				}
			}
		}
	}

	/// <summary>
	/// In the Intro scene, with the lock off and no exit-banner request pending, the banner is
	/// hidden every frame.
	/// </summary>
	void Update(){
		if(Application.loadedLevelName == "Intro"){
			if(!bExitBannerCallLock){
				if(!bCallExitBanner){
					HideExitBanner();
				}
				else{
					Debug.Log("Ad Shown");
				}
			}
		}
	}
}
