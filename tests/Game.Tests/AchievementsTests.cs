/*
 * Checks that career counters and rematch use unlock achievements as they cross their thresholds,
 * and that the achievements message reports each unlocked one through the Social stub, which logs
 * every report it gets. Each test starts from a fresh launch, so every counter and flag begins at
 * its initial value.
 */
using UnityEngine;
using Xunit;

public class AchievementsTests : GameTest
{
	[Fact]
	public void CareerCountersSetTheirFlagsAndTheMenuReportsEveryUnlockedOne()
	{
		StartGame();
		// Play is tapped and a second passes before the counters are set, so the menu scene is
		// loaded when the achievements message is broadcast later in the test.
		Run("tap Intro playBtnFunction", "wait 1");
		// Fours and total runs reach their thresholds twice over: once by assignment and once by
		// increment (24 then ++ gives 25, 199 then += 1 gives 200). The flags are expected to be
		// set either way.
		CareerStatsScript.FoursHit = 24;
		CareerStatsScript.FoursHit++;
		CareerStatsScript.SixesHit = 15;
		CareerStatsScript.matchesWon = 40;
		CareerStatsScript.totalRunsScored = 199;
		CareerStatsScript.totalRunsScored += 1;
		// A count of 25 passes the 20-rematch threshold, and is75FoursHit, is50SixesHit and
		// is85MatchesWon stay false because their counters stop below them.
		StoreConstants.rematchUsed = 25;
		Assert.True(AchievementsScript.is25FoursHitCompleted && AchievementsScript.is15SixesHitCompleted && AchievementsScript.is40MatchesWonCompleted
			&& AchievementsScript.is200RunsScoredCompleted && AchievementsScript.is20RematchesUsedCompleted);
		Assert.False(AchievementsScript.is75FoursHitCompleted || AchievementsScript.is50SixesHitCompleted || AchievementsScript.is85MatchesWonCompleted);

		Messenger.Broadcast<string>("showachievements", string.Empty);
		// Five flags were set above, so five reports are expected. The 25-fours one is sent with
		// progress 100.
		Assert.Equal(5, Logged("Social.ReportProgress ACHIEVEMENT_ID_"));
		Assert.Equal(1, Logged("Social.ReportProgress ACHIEVEMENT_ID_25_FOURS 100"));
	}

	[Fact]
	public void AJumpPastBothThresholdsSetsOnlyTheHigherFlagAndUsingRematchesCountsOncePerDrop()
	{
		// A jump from 0 to 60 leaves the 15-sixes flag false and sets the 50-sixes one. The jump
		// to 75 fours is expected to set both fours flags.
		CareerStatsScript.SixesHit = 60;
		Assert.False(AchievementsScript.is15SixesHitCompleted);
		Assert.True(AchievementsScript.is50SixesHitCompleted);
		CareerStatsScript.FoursHit = 75;
		Assert.True(AchievementsScript.is25FoursHitCompleted && AchievementsScript.is75FoursHitCompleted);

		// The balance goes 10, then 2, then 12. The one drop, of eight, counts as a single rematch
		// used, and the rise back adds nothing.
		StoreConstants.rematchesBalance = 10;
		StoreConstants.rematchesBalance = 2;
		StoreConstants.rematchesBalance = 12;
		Assert.Equal(1, StoreConstants.rematchUsed);
	}

	[Fact]
	public void TheTwentiethRoadsideHitSetsItsAchievement()
	{
		StartArcadeMatch();
		CareerStatsScript.ObjectsHit = 19;
		// One roadside hit takes the counter from 19 to 20, which sets the 20-objects flag but not
		// the 50 one.
		Run("trigger Cycle NewBall");
		Assert.True(AchievementsScript.is20ObjectsHitCompleted);
		Assert.False(AchievementsScript.is50ObjectsHitCompleted);
	}
}
