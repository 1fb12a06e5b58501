/*
 * Sets up a match scene and broadcasts match events for listeners such as LoseScript. Start copies
 * the match limits from TournamentSettings into public statics that other scripts read, clears the
 * per-tournament umpire hire, shows the UI for the parent mode and logs start analytics. In
 * ArcadeMode1 it also requests an interstitial ad and listens once for the outcome. playBall,
 * lostMatch and WinMatch send the current statics or a result string through Messenger.
 */
using UnityEngine;

public class MatchManagerScript : MonoBehaviour {
	public static int runsScoredWithCurrentBall;
	public static int totalRunsOnBoard;
	/// <summary>
	/// LoseScript reads this on every delivered ball, and zero ends tournament, gully and
	/// ArcadeMode1 innings.
	/// </summary>
	public static int totalBallsAvailable;
	/// <summary>
	/// The 5 holds only until Start runs SetValues, which overwrites it from TournamentSettings.
	/// </summary>
	public static int totalWicketsAvailable=5;
	public static int totalOversAvailable;
	public GameObject arcadeModeUI;
	public GameObject tournamentModeUI;


	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		GAHelper.LogEvent ("Start Screen", "Match Started");
		// This runs before any other step in Start, so each match begins from TournamentSettings
		// rather than from values a previous scene left in these statics.
		SetValues();
        resetUmpire();
		if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode) {
			GAHelper.LogEvent ("Start Screen - AM", "AM Match Started");

			arcadeModeUI.SetActive (true);
			tournamentModeUI.SetActive (false);
            if (GameConstants.currentMode == ModesEnum.ArcadeMode1)
            {
                MoPub.requestInterstitialAd(DeviceSize.isPhone() ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID :
                    GameConstants.MOPUB_ANDROID_TAB_INTER_ID, string.Empty);
                // Both handlers are static and each one removes both subscriptions, so whichever
                // outcome arrives first ends the listening, and AdMaker.isStaticInterstitialLoaded
                // records the result.
                MoPubManager.onInterstitialLoadedEvent += HandleonInterstitialLoadedEvent;
                MoPubManager.onInterstitialFailedEvent += HandleonInterstitialFailedEvent;
            }


        } else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {

            // A match is counted as played only in tournament and GullyKaRajaMode; arcade matches
            // are not counted here.
            CareerStatsScript.matchesPlayed += 1;

			tournamentModeUI.SetActive (true);
			arcadeModeUI.SetActive (false);
			
			// update ga common method.
			gaMatchStartFunction();
		}
        
        resetUmpire();
    }

    static void HandleonInterstitialFailedEvent()
    {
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
	 
	/// <summary>
	/// gaMatchStartFunction common method.
	/// </summary>
	void gaMatchStartFunction(){
		// Match numbers are logged one-based, so gully1OpponentMatchNumber 0 gives "Match 1".
		// GullyKaRajaMode events carry the bet amount as their label.
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {


			GAHelper.LogEvent("Start Screen - TM", "TM Match Started");
			if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
					GAHelper.LogEvent ("Start MKL5 - Match " + (MatchConstants.tournament1OpponentMatchNumber + 1).ToString (), "Tapped");
				} else {
					GAHelper.LogEvent ("Start MKL6 - Match " + (MatchConstants.tournament1OpponentMatchNumber + 1).ToString (), "Tapped");
				}
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
					GAHelper.LogEvent ("Start BKA5 - Match " + (MatchConstants.tournament2OpponentMatchNumber + 1).ToString (), "Tapped");
				} else {
					GAHelper.LogEvent ("Start BKA6 - Match " + (MatchConstants.tournament2OpponentMatchNumber + 1).ToString (), "Tapped");
				}
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
					GAHelper.LogEvent ("Start DKG5 - Match " + (MatchConstants.tournament3OpponentMatchNumber + 1).ToString (), "Tapped");
				} else {
					GAHelper.LogEvent ("Start DKG6 - Match " + (MatchConstants.tournament3OpponentMatchNumber + 1).ToString (), "Tapped");
				}
			}


		} else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
			GAHelper.LogEvent("Start Screen - RJ","RJ Match Started");	
			if (GameConstants.currentMode == ModesEnum.Gully1) {
				
				GAHelper.LogEvent("GKR - PW - Start Match " + (MatchConstants.gully1OpponentMatchNumber + 1).ToString (), "Coins Bet", BettingScreenScript.bettedAmount.ToString(), 1);
			} else if (GameConstants.currentMode == ModesEnum.Gully2){

				GAHelper.LogEvent("GKR - BDD - Start Match " + (MatchConstants.gully2OpponentMatchNumber + 1).ToString(), "Coins Bet", BettingScreenScript.bettedAmount.ToString(), 1);
			}else if (GameConstants.currentMode == ModesEnum.Gully3){

				GAHelper.LogEvent("GKR - D'costa - Start Match " + (MatchConstants.gully3OpponentMatchNumber + 1).ToString(), "Coins Bet", BettingScreenScript.bettedAmount.ToString(), 1);

			}

		
	}
	}

	/// <summary>
	/// Sets the values.
	/// </summary>
	void SetValues(){
			// These are int copies, so changing the statics during play leaves TournamentSettings
			// unchanged.
			runsScoredWithCurrentBall = TournamentSettings.runsScoredWithCurrentBall;
			totalRunsOnBoard = TournamentSettings.totalRunsOnBoard;
			totalBallsAvailable = TournamentSettings.totalBallsAvailable;
			totalOversAvailable = TournamentSettings.totalOversAvailable;
			totalWicketsAvailable = TournamentSettings.totalWicketsAvailable;

	}

    void resetUmpire()
    {
            // The hire flag is stored per tournament under "isUmpireHiredFor" plus the current
            // tournament, and it is set back to false each time this runs.
            string currentTournament = MatchConstants.getCurrentTournament();
            Debug.Log("RESET UMPIRE" + PlayerPrefsX.GetBool("isUmpireHiredFor" + currentTournament));
            if (PlayerPrefsX.GetBool("isUmpireHiredFor" + currentTournament))
            {
                PlayerPrefsX.SetBool("isUmpireHiredFor" + currentTournament, false);
            }
    }

	public  void playBall(){
        Debug.Log("TotalRunsOnBoard: "+totalRunsOnBoard+" runsScoredWithCurrentBall: "+runsScoredWithCurrentBall);
        // The event snapshots the statics at broadcast time. runsScored receives the board total,
        // not runsScoredWithCurrentBall, and ballsBowled receives totalBallsAvailable.
        Messenger.Broadcast<BallDeliveredEvent>(MatchEvents.BALL_DELIVERED,
			                                            new BallDeliveredEvent(totalRunsOnBoard, totalBallsAvailable,totalWicketsAvailable));
	}

	public void lostMatch(){
		Messenger.Broadcast<string>(MatchEvents.MATCH_RESULT,"Lose");
	}

	public void WinMatch() {
        Debug.Log("Broadcast WIN");
		// "Win" also reaches LoseScript.Lose, which logs the match end but does not change scene
		// for it.
		Messenger.Broadcast<string>(MatchEvents.MATCH_RESULT, "Win");
	}
}
