/*
 * Prepares and launches a match for any tournament mode. playGame resets the score, sets ball,
 * over and wicket limits from the team type, logs the choice and copies the opponent target. It
 * then either loads a scene or, for the second cup, shows a popup, with loading left to
 * tournament2Start. Loading the match scene also requests an interstitial ad, whose outcome is
 * recorded in a static flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TournamentScript: MonoBehaviour{ 

	protected string playerTeam;
	public GameObject loadingScreen;
	
	public void playGame()
	{
		TournamentSettings.runsScoredWithCurrentBall = 0;
		TournamentSettings.totalRunsOnBoard = 0;
		
		// Balls equal overs times six: 5 overs give 30 balls and 6 give 36. Any other team type
		// leaves the previous limits in place.
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
						TournamentSettings.totalBallsAvailable = 30;
						TournamentSettings.totalOversAvailable = 5;
						TournamentSettings.totalWicketsAvailable = 5;
				} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
						TournamentSettings.totalBallsAvailable = 36;
						TournamentSettings.totalOversAvailable = 6;
						TournamentSettings.totalWicketsAvailable = 4;
				}

		if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("Select MKL - 5 Overs", "Tapped");
			}
			else
			{
				GAHelper.LogEvent ("Select MKL - 6 Overs", "Tapped");
			}
				} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("Select BKA - 5 Overs", "Tapped");
			}
			else
			{
				GAHelper.LogEvent ("Select BKA - 6 Overs", "Tapped");
			}
				} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("Select DKG - 5 Overs", "Tapped");
			}
			else
			{
				GAHelper.LogEvent ("Select DKG - 6 Overs", "Tapped");
			}
				}
		TournamentSettings.opponentTarget = OpponentTargetManager.OPPONENT_TARGET;
		// For the second cup, loading waits for tournament2Start.
		if (GameConstants.currentMode != ModesEnum.TournamentCup2) {
			StartCoroutine("StartMenuGame");
				} else {
			Messenger.Broadcast<string, int> (MessengerTerms.SHOW_POPUP, "tournament2popup", 0);
				}
	}

	public void tournament2Start()
	{
		StartCoroutine("StartMenuGame");
	}

	/// <summary>
	/// Picks the tutorial scene on a first game; otherwise it loads the match scene and requests an
	/// ad. The loading screen is shown before the coroutine waits for the load to finish.
	/// </summary>
	IEnumerator StartMenuGame()
	{	
					
				AsyncOperation async;
		if (GameConstants.isTutorialAtFirstGameplay)
		{
			async = Application.LoadLevelAsync ("Tutorial");	
		}
		else
		{
				async = Application.LoadLevelAsync ("MatchPlayScene");	
					
				MoPub.requestInterstitialAd (DeviceSize.isPhone () ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID, string.Empty);
				// Each handler removes both subscriptions, so only the first outcome of a request
				// is recorded.
				MoPubManager.onInterstitialLoadedEvent += HandleonInterstitialLoadedEvent;		
				MoPubManager.onInterstitialFailedEvent += HandleonInterstitialFailedEvent;
	}
		loadingScreen.SetActive (true);
				yield return async;
		}

	

	/// <summary>
	/// This version ignores teamNo and sets a fixed name; subclasses can override it.
	/// </summary>
	public virtual void setPlayerTeam(int teamNo)
	{
		playerTeam = "Player Team";
	}
	
		static void HandleonInterstitialFailedEvent ()
		{
				MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
				MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
				AdMaker.isStaticInterstitialLoaded = false;
		}

		static void HandleonInterstitialLoadedEvent ()
		{
				MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
				MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
				AdMaker.isStaticInterstitialLoaded = true;
		}
	}
