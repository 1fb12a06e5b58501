/*
 * Keeps the tournament scoreboard current during a chase. It acts only in tournament and Gully
 * modes. On enable it shows the target, a 0/0 score and the starting required rate, then
 * subscribes to BALL_DELIVERED. Each delivery recomputes overs, score, wickets and required rate
 * from MatchManagerScript's remaining balls and wickets.
 */
using UnityEngine;
using UnityEngine.UI;

public class TournamentMatchUIScript : MonoBehaviour {
	public Text runsWicketsText, oversText, runRateText, targetText;
	private int overs, balls;
	private float reqdRate;

	void OnEnable () {
		// The same mode test guards OnDisable, so listeners are added and removed as a pair
		// provided the mode does not change in between.
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
			targetText.text = TournamentSettings.opponentTarget.ToString();
			runsWicketsText.text = "0/0";
			// Runs per over is target ÷ balls × 6; a target of 60 from 30 balls gives 12.00.
			reqdRate = (float)TournamentSettings.opponentTarget / MatchManagerScript.totalBallsAvailable * 6;
			runRateText.text = reqdRate.ToString("####0.00");
			Messenger.AddListener<BallDeliveredEvent>(MatchEvents.BALL_DELIVERED,onBallDeliveredFunction);
			Messenger.MarkAsPermanent(MatchEvents.BALL_DELIVERED);
		}
	}

	void OnDisable () {
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
			Messenger.RemoveListener<BallDeliveredEvent>(MatchEvents.BALL_DELIVERED,onBallDeliveredFunction);
		}
	}

	private void onBallDeliveredFunction(BallDeliveredEvent e){
		Debug.Log("BALL DELIVERY");
		calculateOvers();
		// Wickets lost is the starting count minus the wickets still available.
		runsWicketsText.text = e.runsScored.ToString() + "/" + (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable);
		reqdRate = (float)(TournamentSettings.opponentTarget - e.runsScored) / MatchManagerScript.totalBallsAvailable * 6;
		// With the target reached on the last ball the division is 0 / 0.
		if(reqdRate < 0 || float.IsNaN(reqdRate))
			reqdRate = 0;
		// When no balls remain and runs are still short, the division gives infinity. The
		// shortfall × 6 is shown instead, so 4 runs short shows 24.00.
		if(float.IsInfinity(reqdRate))
		{
			reqdRate = (TournamentSettings.opponentTarget - e.runsScored)*6;
		}
		runRateText.text = reqdRate.ToString("####0.00");
	}

	/// <summary>
	/// Turns remaining balls into overs bowled for a 5-over (type 1) or 6-over innings. For 30
	/// balls with 28 left, balls = 5×6−28 = 2 and overs = 5−5 = 0, giving "0.2". With 24 left,
	/// balls works out to 6, which rolls over into "1.0".
	/// </summary>
	private void calculateOvers()
	{
		Debug.Log("CALCULATE OVERS" + MatchManagerScript.totalBallsAvailable + " " + ((MatchManagerScript.totalBallsAvailable/6)+1)*6);
		if(GameConstants.currentTeamType == TeamTypeEnum.Type1) {
			balls = ((MatchManagerScript.totalBallsAvailable/6)+1)*6 - MatchManagerScript.totalBallsAvailable;
			overs = 5 - (MatchManagerScript.totalBallsAvailable/6 + 1);
			if(balls == 6) {
				balls = 0;
				overs = overs + 1;
			}
		} else {
			balls = ((MatchManagerScript.totalBallsAvailable/6)+1)*6 - MatchManagerScript.totalBallsAvailable;
			overs = 6 - (MatchManagerScript.totalBallsAvailable/6 + 1);
			if(balls == 6) {
				balls = 0;
				overs = overs + 1;
			}
		}
		oversText.text = overs + "." + balls;
	}
}
