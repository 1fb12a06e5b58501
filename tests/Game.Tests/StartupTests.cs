/*
 * Checks start-up's data loading and first-run grants, the splash, the exit popup and the Play
 * button. GameTest points the config link at a file that does not exist, so start-up falls back to
 * the bundled data. Server instead writes a fake config server as local files reached by file
 * URLs, which the WWW stub reads at once. A data set from the server replaces the held one only
 * when its version is newer.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartupTests : GameTest
{
	/// <summary>
	/// Makes a file URL, which the WWW stub reads straight from disk.
	/// </summary>
	static string Url(string file)
	{
		return new Uri(file).AbsoluteUri;
	}

	/// <summary>A config server's files in a folder: the root names each data set, all of the given version.</summary>
	static string Server(int version, int umpireAmount)
	{
		// Each call makes a new temporary folder, so two servers in one test do not overwrite each
		// other's files.
		string dir = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(dir, "misc.json"), "{\"version\":" + version + ",\"miscvalues\":{\"hireumpireamount\":" + umpireAmount + "}}");
		File.WriteAllText(Path.Combine(dir, "teams.json"), "{\"version\":" + version + ",\"teamnames\":[\"Server A\",\"Server B\"]}");
		File.WriteAllText(Path.Combine(dir, "targets.json"), "{\"version\":" + version + ",\"Tournament 1 Min Targets\":[7],\"Tournament 1 Max Targets\":[8]}");
		File.WriteAllText(Path.Combine(dir, "economy.json"), "{\"version\":" + version + ",\"Tournament 2 Win Coins\":[77]}");
		File.WriteAllText(Path.Combine(dir, "store.json"), "{\"version\":" + version + ",\"store_values\":{\"bat2Coins\":123}}");
		File.WriteAllText(Path.Combine(dir, "root.json"), "{\"result\":{\"interstitial_freq\":\"3\",\"extras\":{" +
			"\"gc_dynamic_miscvalues\":\"" + Url(Path.Combine(dir, "misc.json")) + "\"," +
			"\"gc_dynamic_teamnames\":\"" + Url(Path.Combine(dir, "teams.json")) + "\"," +
			"\"gc_dynamic_opponent_targets\":\"" + Url(Path.Combine(dir, "targets.json")) + "\"," +
			"\"gc_dynamic_tournament_economy\":\"" + Url(Path.Combine(dir, "economy.json")) + "\"," +
			"\"gc_dynamic_store_values\":\"" + Url(Path.Combine(dir, "store.json")) + "\"}," +
			"\"more_games\":{\"one\":{\"click_url\":\"http://localhost/one\"}}}}");
		return Url(Path.Combine(dir, "root.json"));
	}

	[Fact]
	public void WithoutTheServerStartUpLoadsTheBundledDataAndGrantsTheFirstRunOnce()
	{
		StartGame();
		// These are the bundled values: misc data version 1 and an umpire fee of 500.
		Assert.Equal(1, DynamicConstants.dynamicVersion_misc_values);
		Assert.Equal(500, DynamicConstants.hireUmpireAmount);
		Assert.True(PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS).Length >= 37);
		Assert.True(PlayerPrefsX.GetIntArray("Tournament 1 Min Targets").Length >= 14);
		Assert.True(PlayerPrefsX.GetIntArray("Tournament 3 Max Targets").Length >= 16);
		Assert.True(PlayerPrefsX.GetIntArray("Tournament 3 Lose Coins").Length >= 16);
		Assert.Equal(15000, PlayerPrefs.GetInt("bat6Coins"));
		// The first run is expected to grant the first bat, ball and stumps with status 2, one
		// spin, and a balance of 10 rematches.
		Assert.Equal((2, 2, 2), (PlayerPrefs.GetInt("Bat1Status"), PlayerPrefs.GetInt("Ball1Status"), PlayerPrefs.GetInt("Stumps1Status")));
		Assert.Equal(1, GameConstants.SpinCount);
		Assert.Equal(10, StoreConstants.rematchesBalance);
		// The product list is queried once at start-up but is not marked as fetched.
		Assert.Equal(1, Logged("IAP: product query"));
		Assert.False(StoreHelper.isProductListFetched);
		Assert.True(DeviceSize.isPhone());
		Assert.Equal(DeviceSize.ScreenAspect.ASPECT_427_240, DeviceSize.m_curAspectRatio);
		Assert.True(Find("Splash").GetComponent<UnityEngine.UI.Image>().enabled);
		// The splash image is on at start and expected off after two seconds.
		Run("wait 2");
		Assert.False(Find("Splash").GetComponent<UnityEngine.UI.Image>().enabled);
		Assert.True(SplashScreen.splashShown);

		// Statics are reset only between tests, so these changes carry into the second start-up.
		// Keeping 3 and 0 shows that the first-run grant is not repeated.
		StoreConstants.rematchesBalance = 3;
		GameConstants.SpinCount = 0;
		StartGame();
		Assert.Equal(3, StoreConstants.rematchesBalance);
		Assert.Equal(0, GameConstants.SpinCount);
	}

	[Fact]
	public void OfflineStartUpAlsoFallsBackToTheBundledData()
	{
		// Even with no network, the bundled store version 1 and all 40 bundled team names are
		// expected.
		Application.internetReachability = NetworkReachability.NotReachable;
		StartGame();
		Assert.Equal(1, DynamicConstants.dynamicVersion_store);
		Assert.Equal(40, PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS).Length);
	}

	[Fact]
	public void ANewerVersionFromTheServerReplacesTheHeldValuesAndAnEqualOneChangesNothing()
	{
		// Version 2 is newer than the bundled 1, so each server set replaces the held one.
		// bat5Coins is not in the server's store file and keeps its bundled 7000. The string "3"
		// becomes the interstitial frequency, and the more_games click URL becomes link3.
		GameConstants.Interstitial_Frequency_Link = Server(2, 450);
		StartGame();
		Assert.Equal(450, DynamicConstants.hireUmpireAmount);
		Assert.Equal(new[] { "Server A", "Server B" }, PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS));
		Assert.Equal(new[] { 7 }, PlayerPrefsX.GetIntArray("Tournament 1 Min Targets"));
		Assert.Equal(new[] { 77 }, PlayerPrefsX.GetIntArray("Tournament 2 Win Coins"));
		Assert.Equal(123, DynamicStoreConstants.bat2Coins);
		Assert.Equal(7000, DynamicStoreConstants.bat5Coins);
		Assert.Equal("http://localhost/one", DynamicConstants.link3);
		Assert.Equal(3, GameConstants.intersFrequency);

		// A second server with the same version 2 and a fee of 999 changes nothing: the fee stays
		// 450 and the team names' version stays 2.
		GameConstants.Interstitial_Frequency_Link = Server(2, 999);
		StartGame();
		Assert.Equal(450, DynamicConstants.hireUmpireAmount);
		Assert.Equal(2, DynamicConstants.dynamicVersion_teamnames);
	}

	[Fact]
	public void EscapeTogglesTheExitPopupAndExitYesQuits()
	{
		StartGame();
		GameObject popup = Find("ExitPopup");
		// Escape opens the popup and sets the exit-banner lock, and a second Escape closes it.
		Run("key Escape");
		Assert.True(popup.activeSelf);
		Assert.True(AdMaker.bExitBannerCallLock);
		Run("key Escape");
		Assert.False(popup.activeSelf);
		// ExitNo closes the popup and is expected to leave bCallExitBanner false.
		Run("key Escape", "tap Intro ExitNo");
		Assert.False(popup.activeSelf);
		Assert.False(AdMaker.bCallExitBanner);
		// The static exit ad is expected to open the store page once, as logged by the engine.
		Run("tap Intro OpenStaticExitAd");
		Assert.Equal(1, Logged("OpenURL: https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp"));
		Run("tap Intro ExitYes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void PlayLoadsTheMenuOnceHoweverOftenItIsTapped()
	{
		StartGame();
		// Two taps before any time passes are expected to load the menu only once.
		Run("tap Intro playBtnFunction", "tap Intro playBtnFunction", "wait 1");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(1, Logged("Loading scene MenuScene"));
	}
}
