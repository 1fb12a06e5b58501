/*
 * Sets up a short match and loads the play scene. playGame only broadcasts a betting popup
 * request. startTheGame resets the run counters, picks ball, over and wicket limits from the team
 * type, copies the opponent target, and then starts a coroutine that loads either the tutorial or
 * the match scene in the background. On the match path it also requests an interstitial ad and
 * subscribes two static handlers; whichever one fires unsubscribes both and records whether the ad
 * loaded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GullyKaRajaScript : MonoBehaviour 
{
	protected string playerTeam;
	public GameObject loadingScreen;

	public void playGame()
	{
		Messenger.Broadcast<string, int>(MessengerTerms.SHOW_POPUP, "betting", 0);
	}

	public void startTheGame()
	{
		TournamentSettings.runsScoredWithCurrentBall = 0;
		TournamentSettings.totalRunsOnBoard = 0;

		// Type1 gives 5 overs of 6 balls (30 balls) with 5 wickets. Type2 gives 6 overs (36 balls)
		// with 4 wickets. Any other type keeps whatever limits were set before.
		if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
		{
			TournamentSettings.totalBallsAvailable = 30;
			TournamentSettings.totalOversAvailable = 5;
			TournamentSettings.totalWicketsAvailable = 5;
		}
		
		else if(GameConstants.currentTeamType == TeamTypeEnum.Type2)
		{
			TournamentSettings.totalBallsAvailable = 36;
			TournamentSettings.totalOversAvailable = 6;
			TournamentSettings.totalWicketsAvailable = 4;
		}
		TournamentSettings.opponentTarget = OpponentTargetManager.OPPONENT_TARGET;

		Debug.Log("BETTED AMOUNT BEFORE" + BettingScreenScript.bettedAmount);
		
		// The coroutine is started by name, so this string must match the method name exactly.
		StartCoroutine("StartMenuGame");
	}
	
	IEnumerator StartMenuGame()
	{
		AsyncOperation async = null;
		if (GameConstants.isTutorialAtFirstGameplay == true)
		{
			async = Application.LoadLevelAsync("Tutorial");
		}
		else
		{
			async = Application.LoadLevelAsync("MatchPlayScene");
			
			MoPub.requestInterstitialAd(DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID, string.Empty);
			MoPubManager.onInterstitialLoadedEvent += HandleonInterstitialLoadedEvent;
			MoPubManager.onInterstitialFailedEvent += HandleonInterstitialFailedEvent;
		}
		loadingScreen.SetActive (true);
		yield return async;
	}

	public virtual void setPlayerTeam(int teamNo)
	{
		playerTeam = "Player Team";
	}

	static void HandleonInterstitialFailedEvent()
	{
		// Each handler removes both subscriptions, so one ad result leaves no handler attached for
		// the next match load.
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
		AdMaker.isStaticInterstitialLoaded = false;
	}
	static void HandleonInterstitialLoadedEvent()
	{
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
		AdMaker.isStaticInterstitialLoaded = true;
	}
}
