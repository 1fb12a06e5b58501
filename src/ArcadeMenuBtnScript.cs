/*
 * Drives the arcade menu from button handlers. A mode button applies that mode's settings and
 * opens venue selection. A venue button records the ground and opens the rules screen. Play logs
 * the chosen mode and venue, then loads the next scene asynchronously behind a loading screen. The
 * mode and venue prefixes wait in two fields between these calls, so the expected order is mode,
 * then venue, then startMatch.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Arcade menu button script.
/// </summary>

public class ArcadeMenuBtnScript : MonoBehaviour {

	public GameObject arcadeModeRulesScreen;
	public GameObject arcadeModeBtnScreen;
	public GameObject arcadeVenueSelectionScreen;
	public UnityEngine.UI.Text rulesOversText;
	public UnityEngine.UI.Text rulesWicketsText;
	public GameObject loadingScreen;

	public void LoadArcadeMode1()
	{
		Messenger.Broadcast<ScreensEnum>("bottomButtons",ScreensEnum.ArcadeModeScreen);
		ArcadeModeSettings.arcadeMode1Settings();
		arcadeModeBtnScreen.SetActive(false);
		arcadeVenueSelectionScreen.SetActive(true);
		ga_selectedmode = "5W - ";
		GAHelper.LogEvent("Select 5 Wicket Mode","Selected");
		// Recorded so the back button returns from the venue screen to the mode buttons.
		BackBtnHandler.previousScreen = ScreensEnum.ArcadeModeScreen;
		BackBtnHandler.currentScreen =  ScreensEnum.ArcadeModeVenueScreen;
	}

	public void LoadArcadeMode2()
	{
		Messenger.Broadcast<ScreensEnum>("bottomButtons",ScreensEnum.ArcadeModeScreen);
		ArcadeModeSettings.arcadeMode2Settings();
		arcadeModeBtnScreen.SetActive(false);
		arcadeVenueSelectionScreen.SetActive(true);
		ga_selectedmode = "1W - ";
		GAHelper.LogEvent("Select 1 Wicket Mode","Selected");
		BackBtnHandler.previousScreen = ScreensEnum.ArcadeModeScreen;
		BackBtnHandler.currentScreen =  ScreensEnum.ArcadeModeVenueScreen;
	}

	public void selectVenue(int venue)
	{
		// Only venues 1 to 3 are handled; any other value changes nothing and the venue screen
		// stays open.
		if(venue == 1)
		{
			ga_venue = "Pathan Wadi - ";
			Background.groundIDReference = venue;
			arcadeVenueSelectionScreen.SetActive(false);
			arcadeModeRulesScreen.SetActive(true);
			// One label serves both as the analytics prefix and as the selected venue.
			MatchConstants.selectedVenue = ga_venue;
		}
		else if(venue == 2)
		{
			ga_venue = "BDD Chawl - ";
			Background.groundIDReference = venue;
			arcadeVenueSelectionScreen.SetActive(false);
			arcadeModeRulesScreen.SetActive(true);
			MatchConstants.selectedVenue = ga_venue;
		}
		else if(venue == 3)
		{
			ga_venue = "D'Costa Lane - ";
			Background.groundIDReference = venue;
			arcadeVenueSelectionScreen.SetActive(false);
			arcadeModeRulesScreen.SetActive(true);
			MatchConstants.selectedVenue = ga_venue;
		}
	}
	
	string ga_venue, ga_selectedmode;
	/**
	 *  Start the arcade game
	 **/
	public void startMatch()
	{
		// An unset prefix concatenates as an empty string; with mode 1 and venue 2 the event reads
		// "5W - BDD Chawl -  - Play".
		GAHelper.LogEvent(ga_selectedmode+ga_venue+" - Play","Selected");
		StartCoroutine("StartMenuGame");
	}

	IEnumerator StartMenuGame()
	{
		Debug.Log("GAME TUTORIAL" + GameConstants.isTutorialAtFirstGameplay);
		AsyncOperation async = null;
		if(GameConstants.isTutorialAtFirstGameplay)
		{
			async = Application.LoadLevelAsync("Tutorial");
		}
		else
		{
		 async = Application.LoadLevelAsync("MatchPlayScene");
		}
		loadingScreen.SetActive(true);
		yield return async;
	}

}
