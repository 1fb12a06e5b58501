/*
 * Drives the intro screen. Awake starts a coroutine that pulls remote settings, falls back to
 * bundled resources, and saves any data set whose version is newer than the one held. Start hides
 * the splash image or times it out, begins analytics sessions and seeds first-run values. Update
 * toggles the exit popup on Escape and keeps the two AdMaker exit-banner flags in step with it;
 * the play button loads the menu scene once. When the network is reachable the settings arrive
 * over later frames, so first-run values set in Start use whatever DynamicConstants held before.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SimpleJSON;

public class IntroScript : MonoBehaviour {

	public GameObject exitPopup;
	public AdMaker adManager;
	/// <summary>
	/// True while the exit popup is open; Update and ExitNo share it so that the next Escape closes
	/// the popup instead of opening it.
	/// </summary>
	bool bExitPopupShown;
	public Image splashScreen;
	string rootjsonstring;
	JSONNode root_values;
	string jsonstring;
	JSONNode dynamic_misc_values;

	void Awake()
	{
		StartCoroutine("loadDynamicConstants");
		AdMaker.CreateExitBanner();

	}

	void Start () {

		if (SplashScreen.splashShown)
						splashScreen.enabled = false;
				else
						Invoke ("DestroySplashScreen", 2f);

		adManager=GameObject.Find("Ads").GetComponent<AdMaker>();
		
		FlurryHelper.StartSession("YOUR_FLURRY_API_KEY");
		GAHelper.StartSession ();
		firstTimeRunHandler ();

		// Both exit-banner flags start cleared; Update and ExitNo set or clear them together with
		// the popup.
		AdMaker.bCallExitBanner = false;
		AdMaker.bExitBannerCallLock = false;
	}

	/// <summary>
	/// Reads the root JSON for the settings links, then the misc-values JSON it points to, then the
	/// other data sets. Any network failure falls back to the bundled resources.
	/// </summary>
	IEnumerator loadDynamicConstants()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			string rooturl=GameConstants.Interstitial_Frequency_Link;
			WWW rootwww=new WWW(rooturl);
			yield return rootwww;
			// A failed root request loads the bundled misc values and skips the second request;
			// the data-set links then stay as DynamicConstants held them.
			if(rootwww.error==null)
			{
				Debug.Log ("Loaded following JSON string"+rootwww.data);
				rootjsonstring=rootwww.data;
			}
			else{
				Debug.Log ("ERROR: "+rootwww.error); 
				TextAsset txt = (TextAsset)Resources.Load ("gc_dynamic_miscvalues", typeof(TextAsset));
				jsonstring=txt.text;
			}

			if(rootwww.error==null)
			{
				root_values=JSON.Parse(rootjsonstring);
				// Each saved link is read later by loadDataSet, so the root must be applied before
				// the data sets are fetched.
				DynamicConstants.misc_values_url=root_values["result"]["extras"]["gc_dynamic_miscvalues"];
				DynamicConstants.opponenttargets_url=root_values["result"]["extras"]["gc_dynamic_opponent_targets"];
				DynamicConstants.playernames_url=root_values["result"]["extras"]["gc_dynamic_playernames"];
				DynamicConstants.store_url=root_values["result"]["extras"]["gc_dynamic_store_values"];
				DynamicConstants.teamnames_url=root_values["result"]["extras"]["gc_dynamic_teamnames"];
				DynamicConstants.tour_economy_url=root_values["result"]["extras"]["gc_dynamic_tournament_economy"];
				DynamicConstants.link1 = root_values["result"]["more_games"]["four"]["click_url"];
				DynamicConstants.link2 = root_values["result"]["more_games"]["three"]["click_url"];
				DynamicConstants.link3 = root_values["result"]["more_games"]["one"]["click_url"];
				DynamicConstants.link4 = root_values["result"]["more_games"]["two"]["click_url"];
				Debug.Log("LINKS"+DynamicConstants.link1);

				string url=DynamicConstants.misc_values_url;
				WWW www=new WWW(url);
				yield return www;
				if(www.error==null)
				{
					Debug.Log ("Loaded following JSON string"+www.data);
					jsonstring=www.data;
				}
				else{
					Debug.Log ("ERROR: "+www.error); 
					TextAsset txt = (TextAsset)Resources.Load ("gc_dynamic_miscvalues", typeof(TextAsset));
					jsonstring=txt.text;
				}
			}
		}
		else {
			TextAsset txt = (TextAsset)Resources.Load ("gc_dynamic_miscvalues", typeof(TextAsset));
			jsonstring=txt.text;
		}
		
		dynamic_misc_values=JSON.Parse(jsonstring);	
		// Misc values apply only when the fetched version is greater than the held one: held 3 and
		// fetched 4 applies them and stores 4, while fetched 3 changes nothing.
		if(dynamic_misc_values["version"].AsInt>DynamicConstants.dynamicVersion_misc_values)
		{
			DynamicConstants.dynamicVersion_misc_values=dynamic_misc_values["version"].AsInt;
			loadMiscValues();
			
		}

		// The four data sets load one after another, each waiting for the previous one.
		// heldVersion is read at call time, and each apply callback stores the new version itself.
		yield return StartCoroutine(loadDataSet(DynamicConstants.teamnames_url, "gc_dynamic_teamnames", DynamicConstants.dynamicVersion_teamnames, loadTeamNames));
		yield return StartCoroutine(loadDataSet(DynamicConstants.opponenttargets_url, "gc_dynamic_opponent_targets", DynamicConstants.dynamicVersion_opponenttargets, loadOpponentTargets));
		yield return StartCoroutine(loadDataSet(DynamicConstants.tour_economy_url, "gc_dynamic_tournament_economy", DynamicConstants.dynamicVersion_tour_economy, loadTournamentEconomy));
		yield return StartCoroutine(loadDataSet(DynamicConstants.store_url, "gc_dynamic_store_values", DynamicConstants.dynamicVersion_store, loadStoreValues));
	}

	/// <summary>
	/// Loads one data set as the misc values are loaded: from its saved link when the network
	/// answers, else from the bundled resource, applied only when its version is newer than the one
	/// held.
	/// </summary>
	IEnumerator loadDataSet(string url, string resourceName, int heldVersion, System.Action<JSONNode> apply)
	{
		string text = null;
		// No request is made offline or when the link is empty. In that case text stays null, as
		// it does after a request error, and the bundled resource is used.
		if (Application.internetReachability != NetworkReachability.NotReachable && url != string.Empty) {
			WWW www = new WWW(url);
			yield return www;
			if (www.error == null) {
				text = www.data;
			} else {
				Debug.Log ("ERROR: " + www.error);
			}
		}
		if (text == null) {
			TextAsset txt = (TextAsset)Resources.Load (resourceName, typeof(TextAsset));
			text = txt.text;
		}
		JSONNode values = JSON.Parse(text);
		if (values["version"].AsInt > heldVersion) {
			apply(values);
		}
	}

	void loadTeamNames(JSONNode values)
	{
		DynamicConstants.dynamicVersion_teamnames = values["version"].AsInt;
		JSONNode names = values["teamnames"];
		// Copies the JSON array into a string array that replaces the saved team list as a whole;
		// an empty array saves an empty list.
		string[] teams = new string[names.Count];
		for (int i = 0; i < teams.Length; i++) {
			teams[i] = names[i];
		}
		PlayerPrefsX.SetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS, teams);
	}

	void loadOpponentTargets(JSONNode values)
	{
		DynamicConstants.dynamicVersion_opponenttargets = values["version"].AsInt;
		// Six names times two suffixes write twelve keys, for example Tournament 1 Min Targets.
		saveIntArrays(values, new string[] {"Tournament 1", "Tournament 2", "Tournament 3", "Gully 1", "Gully 2", "Gully 3"}, " Min Targets", " Max Targets");
	}

	void loadTournamentEconomy(JSONNode values)
	{
		DynamicConstants.dynamicVersion_tour_economy = values["version"].AsInt;
		saveIntArrays(values, new string[] {"Tournament 1", "Tournament 2", "Tournament 3"}, " Win Coins", " Lose Coins");
	}

	/// <summary>
	/// Saves each array of the data set under its own key, "&lt;name&gt;&lt;suffix&gt;".
	/// </summary>
	void saveIntArrays(JSONNode values, string[] names, params string[] suffixes)
	{
		foreach (string name in names) {
			foreach (string suffix in suffixes) {
				JSONNode array = values[name + suffix];
				// The array is rebuilt from the JSON each time, so a shorter array in the data set
				// shortens the saved one.
				int[] ints = new int[array.Count];
				for (int i = 0; i < ints.Length; i++) {
					ints[i] = array[i].AsInt;
				}
				PlayerPrefsX.SetIntArray(name + suffix, ints);
			}
		}
	}

	/// <summary>
	/// Each store value is named as its DynamicStoreConstants property and saved through it; values
	/// the data set leaves out keep what is held.
	/// </summary>
	void loadStoreValues(JSONNode values)
	{
		DynamicConstants.dynamicVersion_store = values["version"].AsInt;
		// GetProperties with no flags returns the public properties. SetValue gets a null target,
		// so each property must be static, and it receives a boxed int from AsInt.
		foreach (System.Reflection.PropertyInfo property in typeof(DynamicStoreConstants).GetProperties()) {
			// The string cast gives null for a key the data set lacks, and that is how a missing
			// value is skipped.
			if ((string)values["store_values"][property.Name] != null) {
				property.SetValue(null, values["store_values"][property.Name].AsInt, null);
			}
		}
	}


	void loadMiscValues()
	{
		Debug.Log ("MISC VALUES "+(string)dynamic_misc_values["miscvalues"]["hireumpireamount"]);
		JSONNode misc_values = dynamic_misc_values["miscvalues"];
		// Unlike the store values, all five fields are overwritten on each apply, whether or not
		// they are present in the JSON.
		DynamicConstants.hireUmpireAmount=misc_values["hireumpireamount"].AsInt;
		DynamicConstants.localPNSTiming=misc_values["localpnstiming"].AsInt;
		DynamicConstants.signInBonus=misc_values["signinbonus"].AsInt;
		DynamicConstants.firstTimeRematchAwarded = misc_values ["first_time_rematch_awarded"].AsInt;
		DynamicConstants.firstTimeSpinAwarded = misc_values["first_time_spin_awarded"].AsInt;
	}

	void firstTimeRunHandler()
	{
		// FIRST_TIME_PLAY defaults to 0, so this block runs once until the saved preferences are
		// cleared; the flag is set before the seeding.
		if(PlayerPrefs.GetInt(PlayerPrefTerms.FIRST_TIME_PLAY,0)==0)
		{
			PlayerPrefs.SetInt(PlayerPrefTerms.FIRST_TIME_PLAY,1);
			StoreConstants.Bat1Status = (int) StoreContributionEnum.NotPurchased;
			StoreConstants.Ball1Status = (int) StoreContributionEnum.NotPurchased;
			StoreConstants.Stumps1Status =(int) StoreContributionEnum.NotPurchased;
			// Spin and rematch grants come from DynamicConstants, so they take whatever misc
			// values were loaded by this point.
			GameConstants.SpinCount = DynamicConstants.firstTimeSpinAwarded;
			GameConstants.profileScreenShown = false;
			StoreConstants.rematchesBalance = DynamicConstants.firstTimeRematchAwarded;		
		}
	}

	public void playBtnFunction()
	{
		BackBtnHandler.previousScreen=ScreensEnum.IntroScreen;
		BackBtnHandler.currentScreen=ScreensEnum.SelectModeScreen;
		GAHelper.LogScreen( "Intro Screen" );
		GAHelper.LogEvent ("Game Start", "Tapped");
		// isContinueTapped is never cleared here, so repeated taps start the scene load only once.
		if(!GameConstants.isContinueTapped)
		{ 
			GameConstants.isContinueTapped = true;
			StartCoroutine( "StartMenuGame" );
		}
	}

	public void OnApplicationPause(bool paused)
	{
		if(paused)
		{
			EtceteraAndroid.hideProgressDialog();
		}
	}

	IEnumerator StartMenuGame()
	{
		// The banner and loading dialog are shown after the load starts; the coroutine then waits
		// for the load to finish, and OnApplicationPause hides the dialog if the app pauses
		// meanwhile.
		AsyncOperation async=Application.LoadLevelAsync("MenuScene");
		AdMaker.CreateBanner();
		EtceteraAndroid.showProgressDialog("Loading", "Please Wait..");
		yield return async;
	}

	void Update () {
		// Escape is also the Android back button in Unity; each press flips the popup between
		// shown and hidden.
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			if(!bExitPopupShown)
			{
				exitPopup.SetActive(true);
				AdMaker.bCallExitBanner = true;
				AdMaker.bExitBannerCallLock = true;
				AdMaker.ShowExitBanner();

				bExitPopupShown=true;
				return;
			}
			else
			{	
				bExitPopupShown=false;
				AdMaker.bCallExitBanner = false;
				AdMaker.bExitBannerCallLock = false;
				exitPopup.SetActive(false);
				return;
			}
		}
	}
	
	public void ExitYes()
	{
		Application.Quit();
	}
	
	public void ExitNo()
	{
		bExitPopupShown=false;
		AdMaker.bCallExitBanner = false;
		AdMaker.bExitBannerCallLock = false;
		exitPopup.SetActive(false);
	}

	public void OpenStaticExitAd()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp&referrer=utm_source%3Dexit%26utm_campaign%3Dwcc_android_exit");
	}

	void alertButtonClickedEvent(string obj)
	{
		if ( obj == "Yes" )
		{
			Application.Quit();
		} 
		// The handler removes itself after any button, so it answers only one alert per
		// subscription.
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
	}

	void alertButtonCancelledEvent()
	{
		EtceteraAndroidManager.alertCancelledEvent -= alertButtonCancelledEvent;
		UnityEngine.Debug.Log("Alert Cancelled");
	}

	void DestroySplashScreen()
	{
		splashScreen.enabled = false;
		// splashShown is set only when a SplashScreen instance exists; otherwise the next visit to
		// this scene waits two seconds again before hiding the splash.
		if(SplashScreen.instance != null)
			SplashScreen.splashShown = true;
	}

}
