/*
 * Fills the post-match result panel and applies its coin and stats changes when the panel's Start
 * runs. updateScore branches on the parent game mode. Arcade matches award twice the runs scored
 * and report a running total to a leaderboard, while tournament and gully matches pick a win or
 * loss message and a coin amount. getTournamentWiseCoins maps the current mode to a prize table
 * name and match index, and coinsCalculation writes the amount into the shared static
 * coinsWonLost, which the other two then read.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinUIScript : MonoBehaviour {

	public Text arcadeRunsText;
	public Text arcadeRunsShadowText;
	public Text rewardText;
	public Text rewardShadowText;
	public Text tournamentMatchWonText;
	public Text tournamentMatchLoseText;
	public Text tournamentModeRewardsText;
	public static int coinsWonLost;

	/// <summary>
	/// Start runs once per instance, so balances change once each time the panel is created.
	/// Calling updateScore again would credit coins and runs a second time.
	/// </summary>
	void Start () {
		updateScore();
	}

	public void updateScore(){
		if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode){
			Debug.Log ("ARCADE RUNS"+arcadeRunsText);
			arcadeRunsText.text = MatchConstants.arcadeModeRuns.ToString();
			arcadeRunsShadowText.text = arcadeRunsText.text;
			// The reward is twice the runs, so 35 runs shows and credits 70 coins.
			rewardText.text = (MatchConstants.arcadeModeRuns*2).ToString();
			rewardShadowText.text = rewardText.text;

			StoreConstants.coinBalance += (MatchConstants.arcadeModeRuns*2);
			CareerStatsScript.totalRunsScored += MatchConstants.arcadeModeRuns;

			if(GameConstants.currentMode == ModesEnum.ArcadeMode1){
				MatchConstants.arcadeMode5WicketsRuns += MatchConstants.arcadeModeRuns;
				// The reported score is the cumulative total after this match is added, and the
				// callback ignores whether reporting succeeded.
				Social.ReportScore (MatchConstants.arcadeMode5WicketsRuns, "LEADERBOARD_ID_ALL_RUNS", (bool success) => {
				});
			}
			else if(GameConstants.currentMode == ModesEnum.ArcadeMode2){
				MatchConstants.arcadeMode1WicketRuns += MatchConstants.arcadeModeRuns;
				Social.ReportScore (MatchConstants.arcadeMode1WicketRuns, "LEADERBOARD_ID_CONSECUTIVE_RUNS", (bool success) => {
				});
			}
		}

		else if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode ||
				GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode){

			CareerStatsScript.totalRunsScored += MatchManagerScript.totalRunsOnBoard;
			if(MatchConstants.isCurrentMatchWin){
				tournamentMatchWonText.text = "BY "+MatchManagerScript.totalWicketsAvailable+" WICKETS";
				getTournamentWiseCoins();
				tournamentModeRewardsText.text = coinsWonLost.ToString ();
				StoreConstants.coinBalance += coinsWonLost;
			}
			else {
				// The margin is target minus runs on board: a target of 150 with 120 scored gives
				// "BY 30 RUNS".
				tournamentMatchLoseText.text = "BY "+(TournamentSettings.opponentTarget-MatchManagerScript.totalRunsOnBoard)+" RUNS";
				getTournamentWiseCoins();
				// A tournament loss still adds the table's loss amount, while a gully loss deducts
				// an amount equal to the bet.
				if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode){
					StoreConstants.coinBalance += coinsWonLost;
				}
				else{
					StoreConstants.coinBalance -= coinsWonLost;
				}
			}
		}
	}

	public static int getTournamentWiseCoins(){
		if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
			coinsCalculation("Tournament 1",MatchConstants.tournament1OpponentMatchNumber);
		}
		else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
			coinsCalculation("Tournament 2",MatchConstants.tournament2OpponentMatchNumber);
		}
		else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
			coinsCalculation("Tournament 3",MatchConstants.tournament3OpponentMatchNumber);
		}
		else if (GameConstants.currentMode == ModesEnum.Gully1) {
			coinsCalculation("Gully 1",MatchConstants.gully1OpponentMatchNumber);
		}
		else if (GameConstants.currentMode == ModesEnum.Gully2) {
			coinsCalculation("Gully 2",MatchConstants.gully2OpponentMatchNumber);
		}
		else if (GameConstants.currentMode == ModesEnum.Gully3) {
			coinsCalculation("Gully 3",MatchConstants.gully3OpponentMatchNumber);
		}
		// If the mode matches none of the six cases, coinsWonLost keeps whatever value an earlier
		// call left.
		return coinsWonLost;
	}

	public static void coinsCalculation(string t_name,int match){
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
			if(MatchConstants.isCurrentMatchWin){
				// match indexes the stored array directly, so it must lie within the array's
				// length.
				coinsWonLost = PlayerPrefsX.GetIntArray(t_name+" Win Coins")[match];	
			}
			else{
				coinsWonLost = PlayerPrefsX.GetIntArray(t_name+" Lose Coins")[match];	
			}
		} else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
			if(MatchConstants.isCurrentMatchWin){
				// A gully win credits double the bet, so a bet of 200 adds 400.
				coinsWonLost = BettingScreenScript.bettedAmount*2;		
			}
			else{
				coinsWonLost = BettingScreenScript.bettedAmount;	
			}
		}
	}
}
