/*
 * Drives matches through scripted taps, waits, triggers and sent messages, then checks the scene
 * objects, static match counters and log lines they leave behind. StartArcade and StartCup put a
 * match on screen and keep its MatchPlay in a field the tests read. NextDelivery, Miss and Shot
 * then step the match one delivery at a time. Grade calls the shot calculator directly with a
 * chosen field. Most results are read from static state, so each test sets any preference or
 * balance it needs before the match starts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests : GameTest
{
	/// <summary>
	/// Set only by StartArcade or StartCup, and null until one of them runs; every test that reads
	/// it, Grade included, starts a match first.
	/// </summary>
	MatchPlay match;

	void StartArcade(int mode, int venue = 1)
	{
		StartArcadeMatch(mode, venue);
		match = Get<MatchPlay>("MatchPlay");
	}

	void StartCup(int target)
	{
		StartGame();
		Run("tap Intro playBtnFunction", "wait 1", "tap Tournament tournament1Load", "tap Tournament teamType1Selected");
		// The target is written after the team is chosen and before play starts, so it replaces
		// the target the menu picked for this fixture (30–39 in MenuTests).
		OpponentTargetManager.OPPONENT_TARGET = target;
		Run("tap Tournament1Screen playGame", "wait 0.5");
		match = Get<MatchPlay>("MatchPlay");
	}

	/// <summary>Runs the loop until the bowler starts the next delivery.</summary>
	static void NextDelivery()
	{
		// Counts the throw lines logged so far, then advances one frame at a time until a new one
		// appears. The loop gives up after 600 frames or as soon as the match scene is left, so a
		// finished match never stalls the caller.
		int thrown = Logged("THROW THE BALL");
		for (int i = 0; i < 600 && Logged("THROW THE BALL") == thrown && Application.loadedLevelName == "MatchPlayScene"; i++)
			Commands.Frames(1);
	}

	/// <summary>The next delivery passes the bat and reaches the keeper, if a ball is on its way.</summary>
	static void Miss()
	{
		// One second after the throw lets the ball travel. The keeper trigger is skipped when no
		// Ball object exists, so a delivery that has already ended does not break the helper.
		NextDelivery();
		Run("wait 1");
		if (GameObject.Find("Ball") != null)
			Run("trigger OutOfWicket Ball");
	}

	static void Shot(string shot, int ballTiming, int batTiming)
	{
		NextDelivery();
		// Both timings are sent before the bat collider meets the ball, and the 1.5-second wait
		// lets the shot play out before the caller reads the score.
		Run("tap MatchPlay PlayBatsmanShot " + shot, "send FetchShotTiming SetBallTiming " + ballTiming, "send FetchShotTiming SetBatTiming " + batTiming, "trigger BatCollider Ball", "wait 1.5");
	}

	[Fact]
	public void TheMatchStartsWithTheChosenGroundEquipmentBowlerAndBatsmen()
	{
		// Bat 3 and stumps 2 are stored as equipped (status 2) and stumps 1 as only owned, so the
		// match must take its equipment from preferences. Venue 3 must show Ground03, and only the
		// third bat sprite and third hit sound are used.
		PlayerPrefs.SetInt(PlayerPrefTerms.FIRST_TIME_PLAY, 1);
		PlayerPrefs.SetInt("Bat3Status", 2);
		PlayerPrefs.SetInt("Stumps1Status", 1);
		PlayerPrefs.SetInt("Stumps2Status", 2);
		StartArcade(1, 3);
		Assert.True(Find("Ground03").activeSelf);
		// Arcade mode 1 gives 30 balls and 5 wickets. Fielder 3 is hidden while four fielders are
		// listed as present.
		Assert.Equal((30, 5), (MatchManagerScript.totalBallsAvailable, MatchManagerScript.totalWicketsAvailable));
		Assert.Equal(BatVariations.MetalPipe, GameConstants.currentUsedBat);
		Assert.Equal(new[] { false, false, true }, match.playingBatsman.batSprites.Take(3).Select(s => s.gameObject.activeSelf));
		Assert.Same(match.playingBatsman.batHitSounds[2], match.playingBatsman.myCollider.hitSound);
		Assert.True(Find("Stumps02").activeSelf);
		Assert.Same(match.batsman01, match.playingBatsman);
		Assert.Same(match.nonStriker02, match.nonStrikerBatsman);
		Assert.True(match.playingBatsman.GetStriker());
		Assert.True(match.oppTeam.bowlers[3].gameObject.activeSelf);
		Assert.False(match.oppTeam.fielders[3].gameObject.activeSelf);
		Assert.Equal(4, match.shotCalc.fieldersPresent.Count);
		Assert.True(Find("ArcadeModeUI").activeSelf);
	}

	[Fact]
	public void ABallEverySixAndAHalfSecondsSixLegalBallsAnOverThenANewBowlerAndTheBatsmenSwap()
	{
		StartArcade(1);
		NextDelivery();
		float first = Time.time;
		NextDelivery();
		// The gap between two throws must be 6.5 seconds, within 0.05 either way.
		Assert.InRange(Time.time - first, 6.45f, 6.55f);
		for (int i = 0; i < 4; i++)
			Miss();
		// Six deliveries have been bowled by now (two from NextDelivery, four from Miss), so 30 −
		// 6 = 24 balls remain and the over is complete.
		Assert.Equal(24, MatchManagerScript.totalBallsAvailable);
		Bowler opener = match.oppTeam.currentBowler;
		NextDelivery();
		// The seventh delivery opens the second over: a new bowler, overs at 1, and striker and
		// non-striker swapped. Its ball is not yet off the count, which drops to 23 only once the
		// eighth delivery starts.
		Run("wait 1.2");
		Assert.NotSame(opener, match.oppTeam.currentBowler);
		Assert.Equal(1, match.GetOvers());
		Assert.Same(match.batsman02, match.playingBatsman);
		Assert.Same(match.nonStriker01, match.nonStrikerBatsman);
		Assert.Equal(24, MatchManagerScript.totalBallsAvailable);
		NextDelivery();
		Assert.Equal(23, MatchManagerScript.totalBallsAvailable);
		Assert.Equal(BowlerDifficultyLevel.Easy, InGameBowlingDifficulty.GetBowlerDifficulty());
		// Exactly one roadside extra is active.
		Assert.Single(match.ExtraElements, e => e.gameObject.activeSelf);
	}

	[Fact]
	public void AfterTheFirstOverTheMidEasyBowlerRecordsEachDeliveryItBowls()
	{
		StartArcade(1);
		match.StopBowling();
		match.SetOvers(1);
		InGameBowlingDifficulty.SetBowlerDifficulty(BowlerDifficultyLevel.MidEasy);
		Bowler bowler = match.oppTeam.currentBowler;
		for (int i = 0; i < 20; i++) {
			// Clearing ballID before every Bowl makes the equality prove that this call wrote it.
			// Twenty calls check it over many deliveries.
			OpponentTeamManager.ballID = 0;
			bowler.Bowl();
			Assert.Equal(bowler.bowlerAnimator.GetInteger("Action"), OpponentTeamManager.ballID);
		}
	}

	[Fact]
	public void ASecondMatchStartsFromANewScoreAndTheEasiestBowling()
	{
		StartArcade(1);
		// Two scripted sixes put runs on the board before the reload, so a zero score and Easy
		// bowling afterwards show that both were reset.
		Run("tap MatchPlay PlayShotBall StraightDrive_6", "tap MatchPlay PlayShotBall StraightDrive_6", "wait 2");
		Load("MatchPlayScene");
		Assert.Equal(0, MatchPlay.GetRuns());
		Assert.Equal(BowlerDifficultyLevel.Easy, InGameBowlingDifficulty.GetBowlerDifficulty());
	}

	[Fact]
	public void AnInningsOfMissesEndsAfterThirtyLegalBallsWithARunForEachWideAndNoBall()
	{
		StartArcade(1);
		// Allows up to 45 misses, stopping early once the match scene ends. More than 30 are
		// allowed because wides and no-balls are not legal balls.
		for (int i = 0; i < 45 && Application.loadedLevelName == "MatchPlayScene"; i++)
			Miss();
		Run("wait 3");
		// With only misses, every run comes from an extra, so runs equal the extras count. The
		// reward is twice that: for example, 3 extras give "3" runs, a "6" reward and 6 coins.
		int extras = Logged("Wide Ball!") + Logged("No Ball!");
		Assert.True(extras > 0);
		Assert.Equal("EndScene", Application.loadedLevelName);
		Assert.Equal(extras, MatchConstants.arcadeModeRuns);
		Assert.Equal((extras.ToString(), (2 * extras).ToString()), (TextOf("ArcadeRuns"), TextOf("Reward")));
		Assert.Equal((2 * extras, extras), (StoreConstants.coinBalance, CareerStatsScript.totalRunsScored));
		Assert.Equal(1, Logged("Social.ReportScore LEADERBOARD_ID_ALL_RUNS " + extras));
	}

	[Fact]
	public void AGoodShotScoresTheRunsItShowsAndTheScoreIsBroadcast()
	{
		StartArcade(1);
		List<int> totals = new List<int>();
		// Collects runsScored from each delivered-ball event. The single-element check shows one
		// broadcast that matches the score.
		Messenger.AddListener<BallDeliveredEvent>(MatchEvents.BALL_DELIVERED, e => totals.Add(e.runsScored));
		Shot("CoverDrive", 3, 2);
		int runs = MatchPlay.GetRuns();
		Assert.Contains(runs, new[] { 1, 2, 4, 6 });
		Assert.Equal(runs + " Runs", Get<Text>("RunsDisplay").text);
		Assert.Equal(new[] { runs }, totals);
		Assert.Equal(BatsmanShots.CoverDrive, GameConstants.currentHitShot);
	}

	[Fact]
	public void ThreeFoursOrSixesInARowSetTheirAchievementsAndCounters()
	{
		StartArcade(1);
		// The ground cover drive breaks the run of fours, so the achievement stays unset until two
		// more fours follow the fourth.
		Run("tap MatchPlay PlayShotBall StraightDrive_4", "tap MatchPlay PlayShotBall StraightDrive_4", "tap MatchPlay PlayShotBall CoverDrive_Ground", "tap MatchPlay PlayShotBall StraightDrive_4");
		Assert.False(AchievementsScript.isHit3FoursinRowAchieved);
		Run("tap MatchPlay PlayShotBall OnDrive_4_1", "tap MatchPlay PlayShotBall CoverDrive_4_1");
		Assert.True(AchievementsScript.isHit3FoursinRowAchieved);
		// The Scooter shot sits between two sixes, yet the achievement is set and three sixes are
		// counted, so it scores as a six. The total, 4 × 5 + 2 + 6 × 3 = 40, counts the ground
		// drive as 2.
		Run("tap MatchPlay PlayShotBall StraightDrive_6", "tap MatchPlay PlayShotBall StraightDrive_Scooter", "tap MatchPlay PlayShotBall StraightDrive_6_2");
		Assert.True(AchievementsScript.isHit3SixesinRowAchieved);
		Assert.Equal((5, 3), (CareerStatsScript.FoursHit, CareerStatsScript.SixesHit));
		Run("wait 2");
		Assert.Equal(4 * 5 + 2 + 6 * 3, MatchPlay.GetRuns());
	}

	BallHitShots Grade(string shot, params int[] positions)
	{
		// Parses the shot name into the current hit shot. The field is replaced with one entry per
		// given position, each paired with fielder 0 as the present fielder, so no positions means
		// an empty field. Action is cleared to 0 first, so the value read back is what
		// CalculateShot wrote.
		GameConstants.currentHitShot = (BatsmanShots) System.Enum.Parse(typeof(BatsmanShots), shot);
		match.shotCalc.fielderPositions.Clear();
		match.shotCalc.fieldersPresent.Clear();
		foreach (int p in positions) {
			match.shotCalc.fielderPositions.Add(p);
			match.shotCalc.fieldersPresent.Add(match.oppTeam.fielders[0]);
		}
		match.shotBall01.shotBallAnimator.SetInteger("Action", 0);
		match.shotCalc.CalculateShot(0, 0, BallVariations.OverUsedTennisBall, BatVariations.WoodenPlank);
		return (BallHitShots) match.shotBall01.shotBallAnimator.GetInteger("Action");
	}

	[Fact]
	public void BadShotsAreCaughtOnlyWhereAFielderStandsAndTheFirstListedPositionTakesTheCatch()
	{
		StartArcade(1);
		match.StopBowling();
		// Each grade runs 30 times into a set, since one call may not show every outcome. With no
		// fielders, a cover drive only ever comes out as the ground shot.
		HashSet<BallHitShots> open = new HashSet<BallHitShots>(Enumerable.Range(0, 30).Select(i => Grade("CoverDrive")));
		Assert.Equal(new[] { BallHitShots.CoverDrive_Ground }, open);
		// With fielders at 5 and 2, the side catch at 2 turns up and the one-bounce catch at 5
		// never does. With 5 alone, the one-bounce catch appears.
		HashSet<BallHitShots> hooks = new HashSet<BallHitShots>(Enumerable.Range(0, 30).Select(i => Grade("Hook", 5, 2)));
		Assert.Contains(BallHitShots.Hook_Pos02_SideCatch, hooks);
		Assert.DoesNotContain(BallHitShots.Hook_Pos05_OneBounceCatch, hooks);
		Assert.Contains(BallHitShots.Hook_Pos05_OneBounceCatch, Enumerable.Range(0, 30).Select(i => Grade("Hook", 5)));
		// The graded outcomes left on the ball animator play out during the wait, and at least one
		// costs a wicket.
		Run("wait 5");
		Assert.True(MatchPlay.GetWicketsLost() > 0);
	}

	[Fact]
	public void ABallIntoTheStumpsTakesAWicketAndTheNextBatsmanComesIn()
	{
		StartArcade(1);
		NextDelivery();
		Run("trigger Stumps Ball");
		// The stumps trigger sets isBowled, which is clear again once the next batsman is in. That
		// leaves 5 − 1 = 4 wickets, with batsman 3 on strike.
		Assert.True(MatchPlay.isBowled);
		Run("wait 5.5");
		Assert.Equal((1, 4), (MatchPlay.GetWicketsLost(), MatchManagerScript.totalWicketsAvailable));
		Assert.Same(match.batsman03, match.playingBatsman);
		Assert.False(MatchPlay.isBowled);
	}

	[Fact]
	public void TheOneWicketArcadeMatchEndsAtTheFirstWicket()
	{
		StartArcade(2);
		NextDelivery();
		Run("trigger Stumps Ball", "wait 3");
		// Mode 2 ends at its single wicket and reports 0 to the consecutive-runs leaderboard once.
		Assert.Equal("EndScene", Application.loadedLevelName);
		Assert.Equal(1, Logged("Social.ReportScore LEADERBOARD_ID_CONSECUTIVE_RUNS 0"));
	}

	[Theory]
	[InlineData(3f, 6f, BowlerDifficultyLevel.Easy)]
	[InlineData(5f, 6f, BowlerDifficultyLevel.MidEasy)]
	[InlineData(7f, 6f, BowlerDifficultyLevel.Medium)]
	[InlineData(8f, 6f, BowlerDifficultyLevel.Hard)]
	[InlineData(1f, 0f, BowlerDifficultyLevel.Hard)]
	public void BowlingDifficultyFollowsTheCurrentOverTheRequiredRate(float current, float required, BowlerDifficultyLevel level)
	{
		// Current over required gives 0.5, 0.83, 1.17 and 1.33 for the first four rows. A required
		// rate of 0 gives Hard whatever the current rate.
		InGameBowlingDifficulty.CalculateBowlerDifficulty(current, required);
		Assert.Equal(level, InGameBowlingDifficulty.GetBowlerDifficulty());
	}

	[Fact]
	public void TheCupScoreboardShowsRunsWicketsOversAndTheRequiredRate()
	{
		StartCup(40);
		// 40 runs in 30 balls is 8.00 an over. After one dot ball, 40 runs remain in 29 balls: 40
		// × 6 / 29 ≈ 8.28.
		Assert.Equal(("40", "8.00"), (TextOf("Target"), TextOf("RequiredRate")));
		Miss();
		Assert.Equal(("0/0", "0.1", "8.28"), (TextOf("RunsWickets"), TextOf("Overs"), TextOf("RequiredRate")));
		for (int i = 0; i < 6; i++)
			Miss();
		Assert.Equal("1.0", TextOf("Overs"));
	}

	[Fact]
	public void ReachingTheCupTargetWinsWithTheCupsWinCoins()
	{
		StartCup(1);
		// Repeats the same timed drive until the match scene is left. Winning with no wicket lost
		// reads "BY 5 WICKETS" and pays 100 coins.
		while (Application.loadedLevelName == "MatchPlayScene")
			Shot("StraightDrive", 3, 2);
		Assert.True(MatchConstants.isCurrentMatchWin);
		Assert.Equal(("BY 5 WICKETS", "100"), (TextOf("MatchWon"), TextOf("CupReward")));
		Assert.Equal(100, StoreConstants.coinBalance);
	}

	[Fact]
	public void LosingEveryWicketLosesTheCupMatchWithItsLoseCoins()
	{
		StartCup(50);
		// Five bowled wickets, each given 5.5 seconds for the next batsman, use up all 5. With no
		// runs scored, the loss is by the full 50, and it pays 20 coins.
		for (int i = 0; i < 5; i++) {
			NextDelivery();
			Run("trigger Stumps Ball", "wait 5.5");
		}
		Run("wait 1");
		Assert.Equal("EndScene", Application.loadedLevelName);
		Assert.False(MatchConstants.isCurrentMatchWin);
		Assert.Equal("BY 50 RUNS", TextOf("MatchLost"));
		Assert.Equal(20, StoreConstants.coinBalance);
	}

	[Fact]
	public void RoadsideObjectsGiveOrTakeCoinsCountHitsAndBowlingResumes()
	{
		StoreConstants.coinBalance = 100;
		StartArcade(1);
		NextDelivery();
		// The scooter adds 5 coins (100 to 105) and counts one object hit.
		Run("trigger Scooter NewBall");
		Assert.Equal((105, 1), (StoreConstants.coinBalance, CareerStatsScript.ObjectsHit));
		int thrown = Logged("THROW THE BALL");
		Run("wait 6");
		Assert.Equal("+5\nCoins", Get<Text>("ExtrasCoinsText").text);
		// A new throw within six seconds shows that bowling resumed after the hit.
		Assert.True(Logged("THROW THE BALL") > thrown);
		// After the rickshaw hit the balance is back to 100, so the rickshaw takes away the 5
		// coins the scooter gave; hits reach 2.
		Run("tap MatchPlay SetMovingExtras Centre", "trigger Rickshaw NewBall", "wait 5");
		Assert.Equal((100, 2), (StoreConstants.coinBalance, CareerStatsScript.ObjectsHit));
	}

	[Fact]
	public void UnpauseCountsDownThenBowlingResumes()
	{
		StartArcade(1);
		NextDelivery();
		// Bowling is stopped first, so a new throw can only follow the countdown.
		match.StopBowling();
		Run("tap MatchPlay DisplayUnpause");
		List<string> shown = new List<string>();
		int thrown = Logged("THROW THE BALL");
		// Records each distinct timer text, in the order first seen, over 200 frames. The text is
		// read only while the timer object is active.
		for (int i = 0; i < 200; i++) {
			Commands.Frames(1);
			string text = Find("Timer").activeSelf ? TextOf("Timer") : null;
			if (text != null && !shown.Contains(text))
				shown.Add(text);
		}
		Assert.Equal(new[] { "3", "2", "1", "Play" }, shown);
		Assert.True(Logged("THROW THE BALL") > thrown);
	}
}
