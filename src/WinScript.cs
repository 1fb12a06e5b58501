/*
 * Ends a match as a win. While enabled, it listens for each delivered ball and for a match-result
 * message. In tournament and gully modes, reaching the opponent target on a ball counts as a win,
 * and in any mode a MATCH_RESULT message carrying "Win" does too. A win sets the shared win flag
 * that MenuDispatcherScript later reads, raises the career win count, logs analytics for the
 * parent mode and loads EndScene.
 */
using UnityEngine;

public class WinScript : MonoBehaviour
{

		void OnEnable ()
		{

				Debug.Log ("WIN SCRIPT ON ENABLE");
				Messenger.AddListener<BallDeliveredEvent> (MatchEvents.BALL_DELIVERED, onBallDeliveredFunction);
				Messenger.AddListener<string> (MatchEvents.MATCH_RESULT, Win);
				// MessengerHelper calls Messenger.Cleanup after every level load, and these two
				// events are marked permanent in the messenger; OnDisable still removes both
				// listeners, so a disabled object receives neither.
				Messenger.MarkAsPermanent (MatchEvents.BALL_DELIVERED);
				Messenger.MarkAsPermanent (MatchEvents.MATCH_RESULT);
		}

		void OnDisable ()
		{
				Debug.Log ("WIN SCRIPT ON DISABLE");
				Messenger.RemoveListener<BallDeliveredEvent> (MatchEvents.BALL_DELIVERED, onBallDeliveredFunction);
				Messenger.RemoveListener<string> (MatchEvents.MATCH_RESULT, Win);
		}

		void onBallDeliveredFunction (BallDeliveredEvent e)
		{
				Debug.Log ("CHECK" + e.runsScored);
				// Only tournament and gully modes end as soon as the target is reached. Other
				// modes depend on a MATCH_RESULT message.
				if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
						// Compared with TournamentSettings.opponentTarget; with a target of 45,
						// any event whose runsScored is 45 or more wins at once.
						if (e.runsScored >= TournamentSettings.opponentTarget) {
								Win ("Win");
						}
				}
		}

		void Win (string s)
		{ 
				GAHelper.LogEvent ("End Screen", "Match Ended");

				// Any string other than "Win" is ignored, so a loss leaves the flag, the win count
				// and the scene untouched.
				if (s == "Win") {
						MatchConstants.isCurrentMatchWin = true;
						CareerStatsScript.matchesWon++;
			
						if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
								gaMatchWinFunction ();
						} else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
								gaGullyWinFunction ();
						}
						Application.LoadLevel ("EndScene");
			
			
				}

		}

		void gaGullyWinFunction ()
		{
				GAHelper.LogEvent ("End Screen - RJ", "RJ Match Ended");
				if (GameConstants.currentMode == ModesEnum.Gully1) {
						// Match numbers are stored from zero, so opponent match 0 is logged as
						// "Match 1"; coins won are twice the bet, so a bet of 50 logs "100".
						GAHelper.LogEvent ("GKR - PW - Win Match " + (MatchConstants.gully1OpponentMatchNumber + 1), "Coins Won", (BettingScreenScript.bettedAmount * 2).ToString (), 1);
				} else if (GameConstants.currentMode == ModesEnum.Gully2) {
						GAHelper.LogEvent ("GKR - BDD - Win Match " + (MatchConstants.gully2OpponentMatchNumber + 1), "Coins Won", (BettingScreenScript.bettedAmount * 2).ToString (), 1);
				} else if (GameConstants.currentMode == ModesEnum.Gully3) {
						GAHelper.LogEvent ("GKR - D'costa - Win Match " + (MatchConstants.gully3OpponentMatchNumber + 1), "Coins Won", (BettingScreenScript.bettedAmount * 2).ToString (), 1);
				}
		}

		void gaMatchWinFunction ()
		{
				GAHelper.LogEvent ("End Screen - TM", "TM Match Ended");
				if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
						if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
								// Wickets down is the tournament's wicket allowance minus the
								// wickets still left, so 5 allowed with 3 left logs "2"; team type
								// Type1 logs under one label and every other type under the
								// second.
								GAHelper.LogEvent ("Win MKL5 - Match " + (MatchConstants.tournament1OpponentMatchNumber + 1), "No of Wickets Down", (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable).ToString (), 1);
						} else {
								GAHelper.LogEvent ("Win MKL6 - Match " + (MatchConstants.tournament1OpponentMatchNumber + 1), "No of Wickets Down", (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable).ToString (), 1);
						}
				} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
						if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
								GAHelper.LogEvent ("Win BKA5 - Match " + (MatchConstants.tournament2OpponentMatchNumber + 1), "No of Wickets Down", (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable).ToString (), 1);
						} else {
								GAHelper.LogEvent ("Win BKA6 - Match " + (MatchConstants.tournament2OpponentMatchNumber + 1), "No of Wickets Down", (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable).ToString (), 1);
						}
				} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
						if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
								GAHelper.LogEvent ("Win DKG5 - Match " + (MatchConstants.tournament3OpponentMatchNumber + 1), "No of Wickets Down", (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable).ToString (), 1);
						} else {
								GAHelper.LogEvent ("Win DKG6 - Match " + (MatchConstants.tournament3OpponentMatchNumber + 1), "No of Wickets Down", (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable).ToString (), 1);
						}
				}
		}
}
