/*
 * Ends the match as a loss when the batting side runs out of wickets or balls, by listening for
 * ball-delivered and match-result broadcasts. OnEnable registers onBallDeliveredFunction and Lose
 * with Messenger, and OnDisable removes the same pair. Each delivered ball is checked against the
 * end rule for the current mode. A loss stores the runs in MatchConstants.arcadeModeRuns, logs
 * analytics, and then either loads the end scene through Lose or starts matchPlayer.DisplayLose.
 * Lose also receives MATCH_RESULT broadcasts, so results sent by MatchManagerScript reach the same
 * exit.
 */
using UnityEngine;

public class LoseScript : MonoBehaviour {

    /// <summary>
    /// Its DisplayLose coroutine is started when balls run out, so it must be assigned in the scene
    /// for that path to work.
    /// </summary>
    public MatchPlay matchPlayer;

    void OnEnable()
    {

        Messenger.AddListener<BallDeliveredEvent>(MatchEvents.BALL_DELIVERED, onBallDeliveredFunction);
        Messenger.AddListener<string>(MatchEvents.MATCH_RESULT, Lose);

        Messenger.MarkAsPermanent(MatchEvents.BALL_DELIVERED);
        Messenger.MarkAsPermanent(MatchEvents.MATCH_RESULT);
    }

    /// <summary>
    /// OnDisable this instance.
    /// </summary>
    void OnDisable()
    {
        // Removes the delegates added in OnEnable; the event names and type arguments must match
        // those registrations.
        Messenger.RemoveListener<BallDeliveredEvent>(MatchEvents.BALL_DELIVERED, onBallDeliveredFunction);
        Messenger.RemoveListener<string>(MatchEvents.MATCH_RESULT, Lose);
    }

    /// <summary>
    /// Handles a delivered ball and ends the match when wickets or balls run out.
    /// </summary>
    /// <param name="e">The delivered ball state.</param>
    void onBallDeliveredFunction(BallDeliveredEvent e)
    {
        // ArcadeMode2 ends only on wickets. With wicketsAvailable 0 it ends, but with
        // totalBallsAvailable 0 and wickets left nothing happens here.
        if (GameConstants.currentMode == ModesEnum.ArcadeMode2)
        {
            if (e.wicketsAvailable == 0)
            {
                Debug.Log("BALL DELIVERY" + e.wicketsAvailable + MatchManagerScript.totalBallsAvailable);
                GAHelper.LogEvent("End Screen - AM", "AM Match Ended");
                GAHelper.LogEvent("1 W - " + MatchConstants.selectedVenue + "End Screen", "Score", e.runsScored.ToString(), 1);
                // The board total is stored before Lose changes scene, so the value is set before
                // the new scene loads.
                MatchConstants.arcadeModeRuns = e.runsScored;
                Lose("Lose");
            }
        }
        else if (GameConstants.currentMode == ModesEnum.ArcadeMode1 || GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            Debug.Log("BALL DELIVERY TOURNAMENT" + e.wicketsAvailable + MatchManagerScript.totalBallsAvailable);
            // Wickets come from the event, but balls come from the shared static in
            // MatchManagerScript; either one reaching zero ends the innings.
            if (e.wicketsAvailable == 0 || MatchManagerScript.totalBallsAvailable == 0)
            {

                // Balls are tested first, so when both counts are 0 the out-of-overs path runs.
                // For example, wickets 0 and balls 0 gives "Out of Overs" and DisplayLose, while
                // wickets 0 and balls 4 gives "Out of Wickets" and Lose.
                if (MatchManagerScript.totalBallsAvailable == 0)
                {
                    // This tests the parent mode while the outer test used currentMode, so an
                    // arcade game whose currentMode is ArcadeMode1 but whose parent mode differs
                    // would log tournament-style events.
                    if (GameConstants.currentParentMode != GameConstants.GameModes.ArcadeMode)
                    {
                        gaMatchLoseFunction("Out of Overs");
                    }
                    else
                    {
                        GAHelper.LogEvent("End Screen - AM", "AM Match Ended");
                        GAHelper.LogEvent("5 W - " + MatchConstants.selectedVenue + "End Screen", "Score", e.runsScored.ToString(), 1);

                    }
                    MatchConstants.arcadeModeRuns = e.runsScored;
                    // Unlike the wickets path, this hands control to matchPlayer.DisplayLose as a
                    // coroutine instead of calling Lose, so no scene is loaded here.
                    StartCoroutine(matchPlayer.DisplayLose("Innings End"));
                }

                else{
                    Debug.Log("BALL DELIVERY" + e.wicketsAvailable + MatchManagerScript.totalBallsAvailable);
                    if (GameConstants.currentParentMode != GameConstants.GameModes.ArcadeMode)
                    {
                        gaMatchLoseFunction("Out of Wickets");
                    }
                    else
                    {
                        GAHelper.LogEvent("End Screen - AM", "AM Match Ended");
                        GAHelper.LogEvent("5 W - " + MatchConstants.selectedVenue + "End Screen", "Score", e.runsScored.ToString(), 1);

                    }
                    MatchConstants.arcadeModeRuns = e.runsScored;
                    Lose("Lose");
                }
            }
        }
    }
     
    /// <summary>
    /// Handles the match result.
    /// </summary>
    /// <param name="s">The match result.</param>
    public void Lose(string s)
    {
        // This is logged for every result string, including "Win". Only the exact string "Lose"
        // marks the match lost and changes scene.
        GAHelper.LogEvent("End Screen", "Match Ended");
        if (s == "Lose")
        {
            MatchConstants.isCurrentMatchWin = false;
            // The scene name comes from the enum member's name through ToString, so renaming that
            // member changes which scene is loaded.
            Application.LoadLevel(GameConstants.SceneNameEnum.EndScene.ToString());
        }
    }


    /// <summary>
    /// Logs the analytics events for a lost match.
    /// </summary>
    void gaMatchLoseFunction(string losecondition)
    {
       
            
        // The event name is chosen by parent mode, then cup, then team type, and losecondition
        // becomes the label. Match numbers are shown one-based: tournament1OpponentMatchNumber 2
        // gives "Match 3". Other parent modes log nothing.
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            GAHelper.LogEvent("End Screen - TM", "TM Match Ended");
            if (GameConstants.currentMode == ModesEnum.TournamentCup1)
            {
                if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
                {
                    GAHelper.LogEvent("Lose MKL5 - Match " + (MatchConstants.tournament1OpponentMatchNumber + 1).ToString(), "Reason to Lose", losecondition, 1);
                }
                else
                {
                    GAHelper.LogEvent("Lose MKL6 - Match " + (MatchConstants.tournament1OpponentMatchNumber + 1).ToString(), "Reason to Lose", losecondition, 1);
                }
            }
            else if (GameConstants.currentMode == ModesEnum.TournamentCup2)
            {
                if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
                {
                    GAHelper.LogEvent("Lose BKA5 - Match " + (MatchConstants.tournament2OpponentMatchNumber + 1).ToString(), "Reason to Lose", losecondition, 1);
                }
                else
                {
                    GAHelper.LogEvent("Lose BKA6 - Match " + (MatchConstants.tournament2OpponentMatchNumber + 1).ToString(), "Reason to Lose", losecondition, 1);
                }
            }
            else if (GameConstants.currentMode == ModesEnum.TournamentCup3)
            {
                if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
                {
                    GAHelper.LogEvent("Lose DKG5 - Match " + (MatchConstants.tournament3OpponentMatchNumber + 1).ToString(), "Reason to Lose", losecondition, 1);
                }
                else
                {
                    GAHelper.LogEvent("Lose DKG6 - Match " + (MatchConstants.tournament3OpponentMatchNumber + 1).ToString(), "Reason to Lose", losecondition, 1);
                }
            }
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            Debug.Log("BETTED AMOUNT AFTER"+BettingScreenScript.bettedAmount);
            GAHelper.LogEvent("End Screen - RJ", "RJ Match Ended");
            if (GameConstants.currentMode == ModesEnum.Gully1)
            {

                // In GullyKaRajaMode the label is the bet amount, and losecondition is not used.
                GAHelper.LogEvent("GKR - PW - Lose Match " + (MatchConstants.gully1OpponentMatchNumber + 1).ToString(), "Coins Lost", BettingScreenScript.bettedAmount.ToString(), 1);
            }
            else if (GameConstants.currentMode == ModesEnum.Gully2)
            {

                GAHelper.LogEvent("GKR - BDD - Lose Match " + (MatchConstants.gully2OpponentMatchNumber + 1).ToString(), "Coins Lost", BettingScreenScript.bettedAmount.ToString(), 1);
            }
            else if (GameConstants.currentMode == ModesEnum.Gully3)
            {

                GAHelper.LogEvent("GKR - D'costa - Lose Match " + (MatchConstants.gully3OpponentMatchNumber + 1).ToString(), "Coins Lost", BettingScreenScript.bettedAmount.ToString(), 1);
            }
        }
    }
}
