/*
 * Turns a graded batting input into a shot outcome for a cricket match. CalculateShot looks up a
 * ShotGrading in one of five ball tables, using the ball and bat timing indices. GetFinalShot then
 * maps that grade and the chosen bat to one of three outcome routines, each with bat-specific
 * thresholds. Each routine rolls Unity random numbers, reads GameConstants.currentHitShot, and
 * tells MatchPlay which ball path to play and which opposing fielders act, sometimes ending with
 * BatsmanOut. The routines rely on the parallel lists fielderPositions and fieldersPresent, so
 * ScanFielderPositions has to run before a shot is calculated whenever the field changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the grading tables and a snapshot of the field. The public entry points are CalculateShot
/// and ScanFielderPositions, since Start does nothing.
/// </summary>
public class ShotCalculator : MonoBehaviour {

    /// <summary>
    /// Receives every outcome through PlayShotBall and BatsmanOut. Its oppTeam supplies the
    /// fielders array that ScanFielderPositions reads and the FielderAct calls the outcome routines
    /// make. It must be assigned before any public method runs, or the first access throws a
    /// NullReferenceException.
    /// </summary>
    public MatchPlay matchPlayer;

    //Timming Ball Ball [Timing] [Bat]
    public BallTiming[] ball01_Time = new BallTiming[4];
    /// <summary>
    /// Grading table for TwoPatternBall, with the same [ballTime].batTiming[BatTime] layout as
    /// ball01_Time.
    /// </summary>
    public BallTiming[] ball02_Time = new BallTiming[4];
    /// <summary>
    /// Grading table for SoftRubberBall, laid out like ball01_Time.
    /// </summary>
    public BallTiming[] ball03_Time = new BallTiming[4];
    /// <summary>
    /// Grading table for HardRubberBall, laid out like ball01_Time.
    /// </summary>
    public BallTiming[] ball04_Time = new BallTiming[4];
    /// <summary>
    /// Grading table for BestQualityCricketBall, laid out like ball01_Time.
    /// </summary>
    public BallTiming[] ball05_Time = new BallTiming[4];

    /// <summary>
    /// Holds the 1-based field positions of the active opposing fielders, since
    /// ScanFielderPositions adds one to each fielderPos. Entry k belongs to fieldersPresent[k], so
    /// the two lists must be cleared and filled together. The routines find a fielder with
    /// fieldersPresent[fielderPositions.IndexOf(n)], which returns the first fielder when two share
    /// a position.
    /// </summary>
    public List<int> fielderPositions = new List<int>();

    /// <summary>
    /// Holds the Fielder objects that match fielderPositions index for index, and only
    /// ScanFielderPositions writes to either list. IndexOf returns -1 for a position not in the
    /// list, and indexing with -1 throws, so every lookup in the outcome routines is preceded by a
    /// Contains check.
    /// </summary>
    public List<Fielder> fieldersPresent = new List<Fielder>();

    // Use this for initialization
    void Start () {
		
	}

    /// <summary>
    /// Plays the outcome for a poorly timed shot. timer is compared against a uniform roll in [1,
    /// 11], so the catch branch runs with probability about (timer - 1) / 10: 0.3 for timer 4.0 and
    /// 0.5 for timer 6.0. In the catch branch, positions are tried in a fixed order for each shot,
    /// and the first present fielder takes the catch and the batsman is given out. With no catcher,
    /// or on the other branch, the ball goes along the ground, except for the hook and on-drive
    /// catch branches, which fall back to an ExtrasHit path.
    /// </summary>
    void PlayBadShot(float timer)
    {     
        // One roll per call, shared by whichever shot branch runs below. Unity's float
        // Random.Range can return either end of [1, 11], so a roll exactly equal to timer counts
        // as at or under it.
        float randomValue = Random.Range(1f, 11f);

        // The shot comes from the static GameConstants.currentHitShot, which this class only
        // reads, so it has to hold the batsman's shot before CalculateShot runs. A shot type that
        // matches none of the branches plays nothing and only logs.
        if(GameConstants.currentHitShot == BatsmanShots.CoverDrive)
        {
            // Catch branch for a cover drive. Position 4 is checked before 7, so with both present
            // the side catch by 4 wins. Example: fielders at 4 and 7, timer 4.0 and a roll of 3.2
            // give the position 4 catch, and the fielder at 7 rejoices.
            if (randomValue <= timer)
            {                
                if (fielderPositions.Contains(4))
                {
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Pos04_SideCatch);//pos 4
                    // The catcher's action is issued right after the ball path. Then the other
                    // present fielders react: positions 1, 2, 5 and 6 look back, while 3, 7 and 8
                    // rejoice. Each reaction is guarded by Contains so that IndexOf never yields
                    // -1 as an index.
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.SideCatch, 0.2f);

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }
                    
                    // The dismissal is reported after every fielder action has been issued, so the
                    // catch and all reactions are already requested when MatchPlay handles the
                    // out.
                    matchPlayer.BatsmanOut();
                }
                else if (fielderPositions.Contains(7))
                {                    
                    // Reached only when there is no fielder at 4. Position 7 takes a front catch,
                    // only positions 3, 4 and 8 are checked for reactions, and nobody looks back
                    // on this path.
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Pos07_FrontCatch);//pos 7
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.FrontCatch, 0.4f);

                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }
               
                    matchPlayer.BatsmanOut();
                }
                else
                {
                    // With no catcher at 4 or 7, the mistimed cover drive still goes along the
                    // ground. The whole side gets the one-argument Distraction call instead of a
                    // per-fielder action.
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground);    // cover drive without catch 0.5sec //
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
            else
            {
                // A roll above timer means no catch is possible. A fielder at position 4 stops the
                // ball on the ground, and otherwise it runs through. For timer 4.0 this branch
                // comes up about 0.7 of the time.
                if (fielderPositions.Contains(4))
                {
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground_Stop);   // cover drive stop by Pos4 at 0 sec //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.GroundStop, 0.9f);
                }
                else
                {
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground);    // cover drive without catch 0.5sec
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.Hook)
        {
            // The hook tries position 2 first (side catch), then 5 (one-bounce catch). On either
            // catch, the fielders at 3, 4, 7 and 8 rejoice and nobody looks back.
            if (randomValue <= timer)
            {
                if (fielderPositions.Contains(2))
                {
                    matchPlayer.PlayShotBall(BallHitShots.Hook_Pos02_SideCatch);        // hook catch by Pos02 0sec     // 
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.SideCatch, 0.06f);
                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else if (fielderPositions.Contains(5))
                {
                    matchPlayer.PlayShotBall(BallHitShots.Hook_Pos05_OneBounceCatch);      //  hook catch by Pos05 0sec     //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.OneBounceCatch, 0.06f);
                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else
                {
                    // With no catcher at 2 or 5, the mistimed hook becomes Hook_ExtrasHit rather
                    // than the ground path used by the cover drive.
                    matchPlayer.PlayShotBall(BallHitShots.Hook_ExtrasHit);//side hit
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
            else
            {
                // With a roll above timer, the hook is always played as Hook_Ground, and only the
                // fielder action depends on the field: a fielder at position 3 makes the ground
                // stop.
                matchPlayer.PlayShotBall(BallHitShots.Hook_Ground);
                if (fielderPositions.Contains(3))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.GroundStop, 0.9f);
                }
                else
                {
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.OnDrive)
        {
            if (randomValue <= timer)
            {               
                // The on-drive tries position 3 first (one-bounce catch), then 8 (jump catch).
                // Both catch paths make 1, 2, 5 and 6 look back and the other catch-side positions
                // rejoice.
                if (fielderPositions.Contains(3))
                {
                    matchPlayer.PlayShotBall(BallHitShots.OnDrive_Pos03_OneBounceCatch);          // ondrive catch by Pos03 0sec  //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.OneBounceCatch, 0.6f);

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else if (fielderPositions.Contains(8))
                {
                    // Reached only without a fielder at 3. This catch passes 0.8 against 0.6 for
                    // the position 3 catch, and its rejoicers are 3, 7 and 4.
                    matchPlayer.PlayShotBall(BallHitShots.OnDrive_Pos08_JumpCatch);              // ondrive catch by Pos08 0sec  //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.JumpCatch, 0.8f);

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }

                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else
                {
                    // With no catcher at 3 or 8, the result is OnDrive_ExtrasHit plus a side-wide
                    // Distraction.
                    matchPlayer.PlayShotBall(BallHitShots.OnDrive_ExtrasHit);
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
            else
            {
                // A roll above timer gives a ground on-drive whatever the field holds.
                matchPlayer.PlayShotBall(BallHitShots.OnDrive_Ground);    // ondrive ball ground 0.33sec //
                matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.SquareCut)
        {
            if (randomValue <= timer)
            {
                // The square cut tries position 1 (front catch), then 6 (side catch). Both pass
                // 0.0 as the catcher's float argument, where the catches on the other shots pass
                // positive values.
                if (fielderPositions.Contains(1))
                {
                    matchPlayer.PlayShotBall(BallHitShots.SquareCut_Pos01_FrontCatch);       // squarecut pos 01 front catch  0 sec  //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.FrontCatch, 0.0f);

                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else if (fielderPositions.Contains(6))
                {
                    matchPlayer.PlayShotBall(BallHitShots.SquareCut_Pos06_SideCatch);       // squarecut pos 06 side catch  0 sec  //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.SideCatch, 0.0f);

                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(8))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else
                {
                    // With no catcher at 1 or 6, the square cut goes along the ground. A fielder
                    // at 4 is given SideCatch, but BatsmanOut is not called, so this path never
                    // dismisses. With nobody at 4, no fielder action is issued at all.
                    matchPlayer.PlayShotBall(BallHitShots.SquareCut_Ground);
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.SideCatch, 0.3f);
                    }
                }
            }
            else
            {
                matchPlayer.PlayShotBall(BallHitShots.SquareCut_Ground);    // squarecut ball ground 0.33sec //
                matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.StraightDrive)
        {
            // The straight drive does not read the timer roll; the field alone decides the
            // outcome. A fielder at 8 always catches; without 8, a fielder at 7 always catches;
            // without either, a fielder at 3 stops the ball; otherwise the ball runs through.
            if (fielderPositions.Contains(8))
            {
                // Integer Random.Range excludes its upper bound, so temp is 1 or 2 with equal
                // odds. Both results are catches by position 8 and differ only in the ball path
                // and catch action: the jump-up catch passes 1.0 instead of 0.45.
                int temp = Random.Range(1, 3); //50-50 catch to miss

                if (temp == 1)
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Pos08_OneBounceCatch);    //  straightdrive 1bounce catch by pos08 0sec  //
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.OneBounceCatch, 0.45f);

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }

                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
                else
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Pos08_JumpUpCatch);                //straightdrive jump catch by pos08 0sec  // 
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.JumpUpCatch, 1.0f);

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }

                    if (fielderPositions.Contains(3))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(4))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                    }
                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.Rejoice, 0.5f);
                    }

                    matchPlayer.BatsmanOut();
                }
            }
            else if (fielderPositions.Contains(7))
            {
                // Without a fielder at 8, position 7 takes a jump-up catch, followed by the same
                // look-back and rejoice pattern.
                matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Pos07_JumpUpCatch);                //straightdrive jump catch by pos07 0sec  //
                matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.JumpUpCatch, 1.0f);

                if (fielderPositions.Contains(1))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(2))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(5))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(6))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                }

                if (fielderPositions.Contains(3))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.Rejoice, 0.5f);
                }
                if (fielderPositions.Contains(4))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.Rejoice, 0.5f);
                }
                if (fielderPositions.Contains(8))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.Rejoice, 0.5f);
                }

                matchPlayer.BatsmanOut();
            }
            else if (fielderPositions.Contains(3))
            {
                // With no catcher but a fielder at 3, the ball is stopped with LegStop, and no
                // other fielder is told to act.
                matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Ground);
                matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.LegStop, 0.9f);
            }
            else
            {
                // With none of 3, 7 or 8 present, StraightDrive_Ground02 runs past, and only the
                // fielders at 1, 2, 5 and 6 look back.
                matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Ground02);    // strd ground without stop 0.5 sec // 
                if (fielderPositions.Contains(1))
                {
              
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(2))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(5))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(6))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                }
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.Defense)
        {
            // Defense plays its own ball path with no fielder action and no dismissal, whatever
            // the timer or roll.
            matchPlayer.PlayShotBall(BallHitShots.Defense);    /// defense  /////////
        }

        // Logs the grade once per call, including when no shot branch matched.
        Debug.Log("Bad");
    }

    /// <summary>
    /// Plays the outcome for an adequately timed shot; no path here calls BatsmanOut. As in
    /// PlayBadShot, a roll in [1, 11] at or under timer takes the first branch, about (timer - 1) /
    /// 10 of the time: 0.55 for timer 6.5, leaving 0.45 for the else branch. The else branch holds
    /// the boundary paths, such as CoverDrive_4_1, Hook_4_2 and the straight-drive fours and sixes.
    /// probabVal is read only by the straight drive, to split that branch between fours and sixes.
    /// </summary>
    void PlayOkShot(float timer,float probabVal)
    {        
        float randomValue = Random.Range(1f, 11f);

        if (GameConstants.currentHitShot == BatsmanShots.CoverDrive)
        {
            if (randomValue <= timer)
            {
                if (fielderPositions.Contains(4))
                {
                    // At or under timer, a fielder at 4 stops the cover drive on the ground;
                    // otherwise the ball goes along the ground past a distracted field.
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground_Stop);    /// cover drive son two ocuppies pos 04 with ground stop ///
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.GroundStop, 0.9f);
                }
                else
                {
                    matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground);    /// cover drive with ground gap 0.33///
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
            else
            {
                // Over timer, CoverDrive_4_1 plays whatever the field holds. A fielder at 4 gets
                // LegStop; with nobody at 4, the fielders at 1, 2, 5 and 6 look back instead.
                matchPlayer.PlayShotBall(BallHitShots.CoverDrive_4_1);    /// cover drive double without stop 0.75sec ///
                if (fielderPositions.Contains(4))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.LegStop, 0.9f);
                }
                else
                {
                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }
                }
            }

        }
        else if (GameConstants.currentHitShot == BatsmanShots.Hook)
        {
            if (randomValue <= timer)
            {                
                // A second, integer roll from 1 to 10, since the upper bound is excluded. Values 1
                // to 7 (0.7) give Hook_ExtrasHit and 8 to 10 (0.3) give Hook_Window, and no
                // fielder acts on either path.
                int temp = Random.Range(1, 11);
               
                if (temp <= 7)
                {
                    matchPlayer.PlayShotBall(BallHitShots.Hook_ExtrasHit);     /// hook single without stook ///
                }
                else
                {
                    matchPlayer.PlayShotBall(BallHitShots.Hook_Window);
                }
            }
            else
            {                
                // Hook_4_2 plays. A fielder at position 5 attempts a JumpUpCatch, but nothing here
                // calls BatsmanOut, so the attempt cannot dismiss.
                matchPlayer.PlayShotBall(BallHitShots.Hook_4_2);        //  hook four 0.66 with catch by jump pos 05 ///
                if (fielderPositions.Contains(5))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.JumpUpCatch, 0.1f);
                }
                else
                {
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.OnDrive)
        {
            if (randomValue <= timer)
            {               
                // At or under timer, the on-drive gives OnDrive_ExtrasHit with a side-wide
                // Distraction. Over timer, it plays OnDrive_4_1, and a fielder at 5 is given
                // LegStop.
                matchPlayer.PlayShotBall(BallHitShots.OnDrive_ExtrasHit);
                matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            }
            else
            {
                matchPlayer.PlayShotBall(BallHitShots.OnDrive_4_1);    /// ondrive four 0.9 with pos05 legstop ////
                if (fielderPositions.Contains(5))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LegStop, 0f);
                }
                else
                {
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.SquareCut)
        {
            if (randomValue <= timer)
            {
                // The square cut plays along the ground. A fielder at 4 gets SideCatch with no
                // dismissal, and when 4 is empty no fielder is told anything.
                matchPlayer.PlayShotBall(BallHitShots.SquareCut_Ground);          /// squarecut ground 0.33 only  ///
                if (fielderPositions.Contains(4))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.SideCatch, 0.2f);
                }
            }
            else
            {
                // Over timer, SquareCut_4_2 plays. A fielder at 6 attempts a GroundStop with 0
                // passed, and otherwise the side is distracted.
                matchPlayer.PlayShotBall(BallHitShots.SquareCut_4_2);    /// squarecut four 0.66 back distraction ///
                if (fielderPositions.Contains(6))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.GroundStop, 0f);
                }
                else
                {
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.StraightDrive)
        {
            if (randomValue <= timer)
            {
                // At or under timer, the straight drive is played along the ground. A fielder at 8
                // stops it with LegStop and 1.5 passed; otherwise the fielders at 1, 2, 5 and 6
                // look back.
                matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Ground02);    /// straight drive standing ball // pos 08 stop //
                if (fielderPositions.Contains(8))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(8)], FielderActions.LegStop, 1.5f);
                }
                else
                {
            
                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }
                }
            }
            else
            {
                // Splits the boundary branch with a roll in [1, 6] against probabVal, so a four
                // comes with probability about (probabVal - 1) / 5. Worked: probabVal 3.0 gives
                // fours 0.4 and sixes 0.6 of the time, and SuperBat's 2.0 gives 0.2 and 0.8.
                float randomVal = Random.Range(1.0f, 6.0f);
                if (randomVal <= probabVal)
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_4);    /// straight drive four 4 way ///
                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }

                    // The loop visits 0 to 7 and skips 1, 2, 5 and 6, so only the values 0, 3, 4
                    // and 7 found in fielderPositions get Distraction. The look-back fielders were
                    // already handled just above.
                    for (int i = 0; i < 8; i++)
                    {
                        if(i != 1 && i != 2 && i != 5 && i != 6 && fielderPositions.Contains(i))
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(i)], FielderActions.Distraction, 0.5f);
                    }
                }
                else
                {
                    // An integer roll from 1 to 4 (upper bound excluded) picks one of four six
                    // paths, each with 0.25 chance. The fielder reactions after it are the same
                    // for all four.
                    int temp = Random.Range(1, 5);
                    if (temp == 1)
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6);      /// straight drive six1 ///
                    }
                    else if (temp == 2)
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6_2);    /// straight drive six2 ///
                    }
                    else if (temp == 3)
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6_3);    /// straight drive six3 ///
                    }
                    else
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6_4);    /// straight drive six4 ///
                    }

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (i != 1 && i != 2 && i !=5 && i != 6 && fielderPositions.Contains(i))
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(i)], FielderActions.Distraction, 0.5f);
                    }
                }
            }

        }
        else if (GameConstants.currentHitShot == BatsmanShots.Defense)
        {
            // Defense again plays only its ball path, with no fielder action.
            matchPlayer.PlayShotBall(BallHitShots.Defense);    /// defense  /////////
        }

        Debug.Log("OK");
    }

    /// <summary>
    /// Plays the outcome for a well-timed shot; like PlayOkShot, it never dismisses. timer1 alone
    /// decides the cover drive, hook, on-drive and square cut: a roll in [1, 11] at or under it
    /// gives the four path. The straight drive uses two bands instead, timer1ForStrtDrv then
    /// timer2ForStrtDrv, and scooterHitProbability splits the lowest band between sixes and the
    /// scooter. Example with WoodenPlank (3.0, 2.0, 4.5, 4.0): a hook four comes about 0.2 of the
    /// time, and the straight-drive bands get 0.1, 0.25 and 0.65.
    /// </summary>
    void PlayPerfectShot(float timer1, float timer1ForStrtDrv, float timer2ForStrtDrv, float scooterHitProbability)
    {
        float randomValue = Random.Range(1f, 11f);

        if (GameConstants.currentHitShot == BatsmanShots.CoverDrive)
        {
            // The cover drive issues a side-wide Distraction before deciding. The four branch
            // without a fielder at 6, and the ground branch without one at 4, issue it a second
            // time.
            matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);

            // At or under timer1, CoverDrive_4_2 plays with LegStop at 6. Otherwise the field
            // decides: a fielder at 4 stops a ground drive with 0.6 passed, or the ball runs
            // through.
            if (randomValue <= timer1)
            {
                matchPlayer.PlayShotBall(BallHitShots.CoverDrive_4_2);    /// cover drive 4 with leg stop ///
                if (fielderPositions.Contains(6))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LegStop, 0f);
                }
                else
                {
                    matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
                }
            }
            else if (fielderPositions.Contains(4))
            {
                matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground_Stop);    /// cover drive son two ocuppies pos 04 with ground stop ///
                matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(4)], FielderActions.GroundStop, 0.6f);
            }
            else
            {
                matchPlayer.PlayShotBall(BallHitShots.CoverDrive_Ground);    /// cover drive with ground gap 0.33///
                matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.Hook)
        {
            // The hook, on-drive and square cut all follow one pattern: a side-wide Distraction,
            // then a four if the roll is at or under timer1, else a window or ground path, with no
            // per-fielder actions.
            matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            if (randomValue <= timer1)
            {           
                matchPlayer.PlayShotBall(BallHitShots.Hook_4_1);        // hook four 
            }
            else
            {
                matchPlayer.PlayShotBall(BallHitShots.Hook_Window);     /// hook only double // window ///
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.OnDrive)
        {
            matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            if (randomValue <= timer1)
            {
                matchPlayer.PlayShotBall(BallHitShots.OnDrive_4_2);    /// ondrive four ////
            }
            else
            {
                matchPlayer.PlayShotBall(BallHitShots.OnDrive_Ground);  /// ondrive only double whitout stop ///
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.SquareCut)
        {
            matchPlayer.oppTeam.FielderAct(FielderActions.Distraction);
            if (randomValue <= timer1)
            {
                matchPlayer.PlayShotBall(BallHitShots.SquareCut_4_1);    /// squarecut four 0.66 back distraction ///
            }
            else
            {
                matchPlayer.PlayShotBall(BallHitShots.SquareCut_Ground);    /// squarecut ground double 0.75 // back distraction ///
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.StraightDrive)
        {
            // The lowest straight-drive band comes up about (timer1ForStrtDrv - 1) / 10 of the
            // time, for example 0.1 with WoodenPlank's 2.0 and 0.225 with SuperBat's 3.25.
            if (randomValue <= timer1ForStrtDrv)
            {
                // A further roll in [1, 11]: at or under scooterHitProbability gives one of four
                // sixes, and above it gives the scooter. With WoodenPlank's 4.0 that is 0.3 six
                // and 0.7 scooter; with SuperBat's 6.0 it is 0.5 each. The else-if test is the
                // exact complement of the if, so one of the two always runs.
                float scooterProbability = Random.Range(1f, 11f);
                if (scooterProbability <= scooterHitProbability)
                {
                    int temp = Random.Range(1, 5);
                    if (temp == 1)
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6);      /// straight drive six1 ///
                    }
                    else if (temp == 2)
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6_2);    /// straight drive six2 ///
                    }
                    else if (temp == 3)
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6_3);    /// straight drive six3 ///
                    }
                    else
                    {
                        matchPlayer.PlayShotBall(BallHitShots.StraightDrive_6_4);    /// straight drive six4 ///
                    }

                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (i != 1 && i != 2 && i != 5 && i != 6 && fielderPositions.Contains(i))
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(i)], FielderActions.Distraction, 0.5f);
                    }
                }
                else if (scooterProbability > scooterHitProbability)
                {
                    // For the scooter, a fielder at 7 attempts a JumpUpCatch with 0.75 passed, but
                    // there is no dismissal. When 7 is empty, the fielders at 1, 2, 5 and 6 look
                    // back instead.
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Scooter);

                    if (fielderPositions.Contains(7))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(7)], FielderActions.JumpUpCatch, 0.75f);
                    }
                    else
                    {
                        if (fielderPositions.Contains(1))
                        {
                            matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                        }
                        if (fielderPositions.Contains(2))
                        {
                            matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                        }
                        if (fielderPositions.Contains(5))
                        {
                            matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                        }
                        if (fielderPositions.Contains(6))
                        {
                            matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                        }
                    }
                }
            }

            else if (randomValue > timer1ForStrtDrv && randomValue <= timer2ForStrtDrv)
            {
                // The middle band takes rolls above timer1ForStrtDrv and at or under
                // timer2ForStrtDrv, about (timer2 - timer1) / 10 of the time: (4.5 - 2.0) / 10 =
                // 0.25 for WoodenPlank. An integer roll from 1 to 4 picks one of four fours with
                // equal chance. The same look-back and Distraction pattern as for the sixes
                // follows.
                int temp = Random.Range(1, 5);
                if (temp == 1)
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_4);      /// straight drive four1 ///
                }
                else if (temp == 2)
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_4_2);    /// straight drive four2 ///
                }
                else if (temp == 3)
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_4_3);    /// straight drive four3 ///
                }
                else
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_4_4);    /// straight drive four4 ///
                }

                if (fielderPositions.Contains(1))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(2))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(5))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                }
                if (fielderPositions.Contains(6))
                {
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                }

                for (int i = 0; i < 8; i++)
                {
                    if (i != 1 && i != 2 && i != 5 && i != 6 && fielderPositions.Contains(i))
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(i)], FielderActions.Distraction, 0.5f);
                }
            }
            else
            {
                // The top band takes rolls above timer2ForStrtDrv and plays a ground drive. A
                // fielder at 3 stops it with LegStop when present; otherwise it runs through, and
                // the fielders at 1, 2, 5 and 6 look back.
                if (fielderPositions.Contains(3))
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Ground);    /// strd ground with stop on pos03 // 
                    matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(3)], FielderActions.LegStop, 0.65f);
                }
                else
                {
                    matchPlayer.PlayShotBall(BallHitShots.StraightDrive_Ground02);  // strd ground without stop 0.5 sec // 
                    if (fielderPositions.Contains(1))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(1)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(2))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(2)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(5))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(5)], FielderActions.LookBack, 0.5f);
                    }
                    if (fielderPositions.Contains(6))
                    {
                        matchPlayer.oppTeam.FielderAct(fieldersPresent[fielderPositions.IndexOf(6)], FielderActions.LookBack, 0.5f);
                    }
                }
               
            }
        }
        else if (GameConstants.currentHitShot == BatsmanShots.Defense)
        {
            // Defense plays only its ball path, as in the other two routines.
            matchPlayer.PlayShotBall(BallHitShots.Defense);    /// defense  /////////
        }

        // Logged once per call, like the other grades.
        Debug.Log("Perfect");
    }

    /// <summary>
    /// Public entry point. It picks the ShotGrading cell for the ball variation, using ballTime on
    /// the outer array and BatTime on the inner one, then hands that grade with the bat to
    /// GetFinalShot, which plays the outcome. An index outside the array sizes throws
    /// IndexOutOfRangeException before anything is played. The fielder lists are read as they
    /// stand, so ScanFielderPositions must already have run for the current field.
    /// </summary>
    public void CalculateShot(int ballTime, int BatTime, BallVariations currentBall, BatVariations currentBat)
    {
        ShotGrading currentBallShotGrading;      
        
        switch (currentBall)
        {
            case BallVariations.OverUsedTennisBall:
                currentBallShotGrading = ball01_Time[ballTime].batTiming[BatTime];
                break;
            case BallVariations.TwoPatternBall:
                currentBallShotGrading = ball02_Time[ballTime].batTiming[BatTime];
                break;
            case BallVariations.SoftRubberBall:
                currentBallShotGrading = ball03_Time[ballTime].batTiming[BatTime];
                break;
            case BallVariations.HardRubberBall:
                currentBallShotGrading = ball04_Time[ballTime].batTiming[BatTime];
                break;
            case BallVariations.BestQualityCricketBall:
                currentBallShotGrading = ball05_Time[ballTime].batTiming[BatTime];
                break;
            default:
                // Any ball variation not listed above uses the OverUsedTennisBall table.
                currentBallShotGrading = ball01_Time[ballTime].batTiming[BatTime];
                break;
        }
   
        // Nothing is returned; the result shows only through the calls into MatchPlay made further
        // down.
        GetFinalShot(currentBat, currentBallShotGrading);  
    }

    /// <summary>
    /// Rebuilds the two parallel field lists from matchPlayer.oppTeam.fielders. It keeps only
    /// fielders whose own GameObject is active (activeSelf), so a fielder under an inactive parent
    /// still counts. Both lists are cleared first so that no entries from an earlier field remain.
    /// Array order is kept, and each added fielder is logged with its position.
    /// </summary>
    public void ScanFielderPositions()
    {
        fielderPositions.Clear();
        fieldersPresent.Clear();
        for (int i = 0; i < matchPlayer.oppTeam.fielders.Length; i++)
        {
            if (matchPlayer.oppTeam.fielders[i].gameObject.activeSelf == true)
            {
                int position = (int)matchPlayer.oppTeam.fielders[i].fielderPos;

                // Shifts the enum value up by one, so the first fielderPos member becomes position
                // 1. Every position tested in the outcome routines uses this 1-based form; for
                // example, enum value 3 is stored as 4.
                position = position + 1;                                       ///rectify pos 0 as 01
                // Added in the same step as the fielder on the next line, so index k of each list
                // refers to the same fielder.
                fielderPositions.Add(position);
                fieldersPresent.Add(matchPlayer.oppTeam.fielders[i]);
                Debug.Log(position.ToString() + ", " + matchPlayer.oppTeam.fielders[i].name);
            }
        }
    }

    /// <summary>
    /// Maps the bat and grade to an outcome routine, with each bat fixing its own thresholds. Bad
    /// calls PlayBadShot, Ok calls PlayOkShot and Perfect calls PlayPerfectShot, while the two
    /// mixed grades choose between their neighbours 50/50. From WoodenPlank to SuperBat, the Bad
    /// threshold never falls (4.0 to 6.0), the Ok timer never rises (6.5 to 4.5), and the Perfect
    /// timer1 rises at every step (3.0 to 6.5).
    /// </summary>
    void GetFinalShot(BatVariations currentBat, ShotGrading gradeOfShot)
    {
        switch (currentBat)
        {
            case BatVariations.WoodenPlank:                



                // A grade matching none of these five tests plays nothing for this bat.
                if (gradeOfShot == ShotGrading.Bad)
                {
                    PlayBadShot(4.0f);
                }
                else if (gradeOfShot == ShotGrading.MixBadOk)
                {
                    // Integer Random.Range(1, 3) returns 1 or 2, so the Bad and Ok outcomes each
                    // get half of the MixBadOk grades.
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayBadShot(4.0f);
                    }
                    else
                    {
                        // Worked: with timer 6.5, an Ok straight drive reaches the four-or-six
                        // split about 0.45 of the time. probabVal 3.0 then gives fours 0.4 of
                        // that, about 0.18 overall.
                        PlayOkShot(6.5f, 3f);
                    }
            
                }
                else if (gradeOfShot == ShotGrading.Ok)
                {
                    PlayOkShot(6.5f, 3f);
                }
                else if (gradeOfShot == ShotGrading.MixOkPerfect)
                {
                    // The same 50/50 pick, here between the Perfect and Ok outcomes.
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        // WoodenPlank's Perfect arguments are timer1 3.0, straight-drive bands at
                        // 2.0 and 4.5, and 4.0 as the six-versus-scooter threshold.
                        PlayPerfectShot(3.0f, 2.0f, 4.5f,4.0f);
                    }
                    else
                    {
                        PlayOkShot(6.5f, 3f);
                    }
                }
                else if (gradeOfShot == ShotGrading.Perfect)
                {
                    PlayPerfectShot(3.0f, 2.0f, 4.5f, 4.0f);
                }
                break;

            // For DhobiBat, a plain Bad grade passes 5.0, while the Bad half of MixBadOk passes
            // 4.5. A mixed-grade bad shot therefore reaches the catch branch about 0.35 of the
            // time, against 0.4 for a plain Bad grade.
            case BatVariations.DhobiBat:
                if (gradeOfShot == ShotGrading.Bad)
                {
                    PlayBadShot(5.0f);
                }
                else if (gradeOfShot == ShotGrading.MixBadOk)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayBadShot(4.5f);
                    }
                    else
                    {
                        PlayOkShot(6.0f, 2.75f);
                    }                    
                }
                else if (gradeOfShot == ShotGrading.Ok)
                {
                    PlayOkShot(6.0f, 2.75f);
                }
                else if (gradeOfShot == ShotGrading.MixOkPerfect)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        // DhobiBat's Perfect arguments give a hook four about (4.5 - 1) / 10 =
                        // 0.35 of the time and a straight-drive four band of (4.75 - 2.25) / 10 =
                        // 0.25.
                        PlayPerfectShot(4.5f, 2.25f, 4.75f, 5f);
                    }
                    else
                    {
                        PlayOkShot(6.0f, 2.75f);
                    }                    
                }
                else if (gradeOfShot == ShotGrading.Perfect)
                {
                    PlayPerfectShot(4.5f, 2.25f, 4.75f, 5f);
                }
                break;

            // MetalPipe and PlasticToy share Bad 5.0 and Ok (5.5, 2.5), and differ only in their
            // Perfect arguments.
            case BatVariations.MetalPipe:
                if (gradeOfShot == ShotGrading.Bad)
                {
                    PlayBadShot(5.0f);
                }
                else if (gradeOfShot == ShotGrading.MixBadOk)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayBadShot(5f);
                    }
                    else
                    {
                        PlayOkShot(5.5f, 2.5f);
                    }                    
                }
                else if (gradeOfShot == ShotGrading.Ok)
                {
                    PlayOkShot(5.5f, 2.5f);
                }
                else if (gradeOfShot == ShotGrading.MixOkPerfect)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayPerfectShot(5f, 2.5f, 5f, 5.5f);
                    }
                    else
                    {
                        PlayOkShot(5.5f, 2.5f);
                    }
                }
                else if (gradeOfShot == ShotGrading.Perfect)
                {
                    PlayPerfectShot(5f, 2.5f, 5f, 5.5f);
                }
                break;

            case BatVariations.PlasticToy:
                if (gradeOfShot == ShotGrading.Bad)
                {
                    PlayBadShot(5.0f);
                }
                else if (gradeOfShot == ShotGrading.MixBadOk)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayBadShot(5f);
                    }
                    else
                    {
                        PlayOkShot(5.5f, 2.5f);
                    }
                }
                else if (gradeOfShot == ShotGrading.Ok)
                {
                    PlayOkShot(5.5f, 2.5f);
                }
                else if (gradeOfShot == ShotGrading.MixOkPerfect)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        // PlasticToy's Perfect timer1 of 5.5 gives the four path about 0.45 of the
                        // time, against 0.4 for MetalPipe's 5.0.
                        PlayPerfectShot(5.5f, 2.75f, 5.25f, 5.5f);
                    }
                    else
                    {
                        PlayOkShot(5.5f, 2.5f);
                    }
                }
                else if (gradeOfShot == ShotGrading.Perfect)
                {
                    PlayPerfectShot(5.5f, 2.75f, 5.25f, 5.5f);
                }
                break;

            // For RookieBat, Bad 5.5 gives a catch-branch chance of 0.45. The Ok probabVal 2.25
            // gives fours (2.25 - 1) / 5 = 0.25 of the time in the boundary branch.
            case BatVariations.RookieBat:
                if (gradeOfShot == ShotGrading.Bad)
                {
                    PlayBadShot(5.5f);
                }
                else if (gradeOfShot == ShotGrading.MixBadOk)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayBadShot(5.5f);
                    }
                    else
                    {
                        PlayOkShot(5.5f, 2.25f);
                    }
                }
                else if (gradeOfShot == ShotGrading.Ok)
                {
                    PlayOkShot(5.5f, 2.25f);
                }
                else if (gradeOfShot == ShotGrading.MixOkPerfect)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayPerfectShot(6.0f, 3.0f, 5.25f, 6.0f);
                    }
                    else
                    {
                        PlayOkShot(5.5f, 2.25f);
                    }                    
                }
                else if (gradeOfShot == ShotGrading.Perfect)
                {
                    PlayPerfectShot(6.0f, 3.0f, 5.25f, 6.0f);
                }
                break;

            // SuperBat has the highest Bad threshold, 6.0, so a bad shot reaches the catch branch
            // about half the time. It also has the lowest Ok timer, 4.5, so an Ok straight drive
            // goes to the four-or-six split about 0.65 of the time.
            case BatVariations.SuperBat:
                if (gradeOfShot == ShotGrading.Bad)
                {
                    PlayBadShot(6.0f);
                }
                else if (gradeOfShot == ShotGrading.MixBadOk)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayBadShot(6.0f);
                    }
                    else
                    {
                        PlayOkShot(4.5f, 2.0f);
                    }
                }
                else if (gradeOfShot == ShotGrading.Ok)
                {
                    PlayOkShot(4.5f, 2.0f);
                }
                else if (gradeOfShot == ShotGrading.MixOkPerfect)
                {
                    int temp = Random.Range(1, 3);
                    if (temp == 1)
                    {
                        PlayPerfectShot(6.5f, 3.25f, 5.25f, 6.0f);
                    }
                    else
                    {
                        PlayOkShot(4.5f, 2.0f);
                    }                    
                }
                else if (gradeOfShot == ShotGrading.Perfect)
                {
                    PlayPerfectShot(6.5f, 3.25f, 5.25f, 6.0f);
                }
                break;

            // A bat variation not listed above plays nothing and logs nothing.
            default:
                break;
        }
    }

    /// <summary>
    /// Serializable so that Unity can show and save each table row in the inspector. There is one
    /// row per ball timing, and batTiming holds the grade for each bat timing.
    /// </summary>
    [System.Serializable]
    public class BallTiming
    {
        /// <summary>
        /// Three entries by default, so BatTime 0 to 2 is valid unless the inspector resizes the
        /// array.
        /// </summary>
        public ShotGrading[] batTiming = new ShotGrading[3];
    }
}
