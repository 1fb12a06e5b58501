/*
 * Walks the menu flows by scripted taps: arcade setup, the three cups, the umpire hire and the
 * betting game. It checks the settings, stored preferences and popup requests they produce.
 * OpenMenu reaches the menu and records every requested popup name. BackFromMatch returns to the
 * menu with a chosen result without playing, so the menu's own result handling advances points,
 * rounds and stages. Tests loop it to pass through a whole cup, and Points reads stored point
 * tables for summing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Popup names in the order they were requested; filled by OpenMenu's listener and never
	/// cleared within a test.
	/// </summary>
	readonly List<string> popups = new List<string>();

	void OpenMenu()
	{
		StartGame();
		Run("tap Intro playBtnFunction", "wait 1");
		// Only the popup name is kept and the int is ignored. The listener is marked permanent so
		// it outlives the scene loads that BackFromMatch and the later taps cause.
		Messenger.AddListener<string, int>("showpopup", (name, n) => popups.Add(name));
		Messenger.MarkAsPermanent("showpopup");
	}

	/// <summary>Back in the menu after a cup match, as the end screen's way home does.</summary>
	static void BackFromMatch(bool won)
	{
		// The flag is set before the menu loads, since the tests rely on the menu scoring the
		// finished match from it while loading.
		MatchConstants.isCurrentMatchWin = won;
		Load("MenuScene");
	}

	static int[] Points(string key)
	{
		// Holds one entry per team in the table; tests sum it to count points awarded.
		return PlayerPrefsX.GetIntArray(key);
	}

	[Fact]
	public void ArcadeSetsTheMatchAndGroundThenStartsIt()
	{
		OpenMenu();
		// Venue 7 leaves the venue panel open, while venue 2 closes it and is applied. Arcade mode
		// 1 stores 30 balls as 5 overs, with 5 wickets.
		Run("tap Arcade LoadArcadeMode1", "tap Arcade selectVenue 7");
		Assert.True(Find("ArcadeVenues").activeSelf);
		Run("tap Arcade selectVenue 2");
		Assert.False(Find("ArcadeVenues").activeSelf);
		Assert.Equal((30, 5, 5), (TournamentSettings.totalBallsAvailable, TournamentSettings.totalOversAvailable, TournamentSettings.totalWicketsAvailable));
		Assert.Equal(ModesEnum.ArcadeMode1, GameConstants.currentMode);
		Run("tap Arcade startMatch", "wait 1");
		Assert.Equal("MatchPlayScene", Application.loadedLevelName);
		Assert.True(Find("Ground02").activeSelf);
		Assert.False(Find("Ground01").activeSelf);
		Assert.Equal(BackgroundsEnum.Background02, MatchPlay.currentBackground);
	}

	[Fact]
	public void ArcadeModeTwoHasOneWicketAndNoBallCount()
	{
		OpenMenu();
		Run("tap Arcade LoadArcadeMode2");
		// −1 balls marks a match with no ball count, ended only by its one wicket.
		Assert.Equal((-1, 1, ModesEnum.ArcadeMode2), (TournamentSettings.totalBallsAvailable, TournamentSettings.totalWicketsAvailable, GameConstants.currentMode));
	}

	[Fact]
	public void CupOneStartsPlaysCalculatesResultsAndContinues()
	{
		OpenMenu();
		Run("tap Tournament tournament1Load");
		Assert.True(Find("TeamTypeSelection").activeSelf);
		Run("tap Tournament teamType1Selected");
		Assert.Equal(1, MatchConstants.tournament1CurrentStatus);
		// Group A holds 7 names and group B 8, and group A's points start at zero.
		Assert.Equal(7, PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT1_GROUPA_TEAMS).Length);
		Assert.Equal(8, PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT1_GROUPB_TEAMS).Length);
		Assert.All(Points(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS), p => Assert.Equal(0, p));
		Assert.InRange(OpponentTargetManager.OPPONENT_TARGET, 30, 39);
		int target = OpponentTargetManager.OPPONENT_TARGET;

		Run("tap Tournament1Screen playGame", "wait 1");
		Assert.Equal("MatchPlayScene", Application.loadedLevelName);
		Assert.Equal((30, 5, target), (TournamentSettings.totalBallsAvailable, TournamentSettings.totalWicketsAvailable, TournamentSettings.opponentTarget));
		// Starting the match logs one interstitial line.
		Assert.Equal(1, Logged("MoPub: interstitial"));

		BackFromMatch(true);
		// A win gives the player 3 points, and the rival fixtures are played too. Group A's 9 is
		// three fixtures at 3 points each, and group B's 12 is four. The next target range moves
		// up two, to 32–41.
		Assert.Equal(3, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS));
		Assert.Equal(9, Points(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS).Sum());
		Assert.Equal(12, Points(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS).Sum());
		Assert.Equal(1, MatchConstants.tournament1MatchNumber);
		Assert.True(Find("Tournament1Screen").activeInHierarchy);
		Assert.InRange(OpponentTargetManager.OPPONENT_TARGET, 32, 41);

		// Team type and stage are changed in memory only. Continuing brings back Type1 and the
		// qualifier stage, so both come from the saved cup.
		GameConstants.currentTeamType = TeamTypeEnum.Type2;
		Tournament1Script.currentStage = Tournament1Script.Tournament1CurrentStage.Finals;
		Run("tap Tournament tournament1Load");
		Assert.Equal("tournament1newcontinue", popups.Last());
		Run("tap NewContinuePopup continueTapped");
		Assert.Equal(TeamTypeEnum.Type1, GameConstants.currentTeamType);
		Assert.Equal(Tournament1Script.Tournament1CurrentStage.Qualifier, Tournament1Script.currentStage);
		Assert.True(Find("Tournament1Screen").activeInHierarchy);
	}

	[Fact]
	public void CupOneStagesAdvanceOnWinsAndTheQualifyFlagsClearOnLosses()
	{
		OpenMenu();
		Run("tap Tournament tournament1Load", "tap Tournament teamType2Selected");
		// Seven wins end the qualifier: round 2, super six stage, and player points restart from
		// 0. Five more reach the semis at opponent match 12, and one more reaches the finals at
		// 13.
		for (int i = 0; i < 7; i++)
			BackFromMatch(true);
		Assert.Equal(Tournament1Script.Tournament1CurrentStage.SuperSix, Tournament1Script.currentStage);
		Assert.Equal(2, MatchConstants.tournament1CurrentRound);
		Assert.Equal(0, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS));
		for (int i = 0; i < 5; i++)
			BackFromMatch(true);
		Assert.Equal(Tournament1Script.Tournament1CurrentStage.Semis, Tournament1Script.currentStage);
		Assert.Equal(12, MatchConstants.tournament1OpponentMatchNumber);
		BackFromMatch(true);
		Assert.Equal(Tournament1Script.Tournament1CurrentStage.Finals, Tournament1Script.currentStage);
		Assert.Equal(13, MatchConstants.tournament1OpponentMatchNumber);

		// A new cup with seven losses stays at the qualifier and leaves the super six flag clear.
		Run("tap Tournament tournament1Load", "tap NewContinuePopup newGameTapped", "tap Tournament teamType1Selected");
		for (int i = 0; i < 7; i++)
			BackFromMatch(false);
		Assert.False(MatchConstants.hasQualifiedForTournament1SuperSix);
		Assert.Equal(Tournament1Script.Tournament1CurrentStage.Qualifier, Tournament1Script.currentStage);
		// Three rival fixtures a round and each lost match: 7 * 3 * 3 + 7 * 3.
		Assert.Equal(84, Points(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS).Sum());

		Run("tap Tournament tournament1Load", "tap NewContinuePopup newGameTapped", "tap Tournament teamType1Selected");
		// Seven wins reach the super six, then five losses follow. 5 × 2 × 3 + 5 × 3 = 45 counts
		// two rival fixtures a round plus 3 for each lost match, and the semis flag stays clear.
		for (int i = 0; i < 12; i++)
			BackFromMatch(i < 7);
		Assert.Equal(5 * 2 * 3 + 5 * 3, Points(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS).Sum());
		Assert.False(MatchConstants.hasQualifiedForTournament1Semis);
	}

	[Fact]
	public void CupTablesAreSortedByPointsThenName()
	{
		OpenMenu();
		Run("tap Tournament tournament1Load", "tap Tournament teamType1Selected");
		// A loss then a win give group B uneven points before the table is read.
		BackFromMatch(false);
		BackFromMatch(true);
		string[] teams = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT1_GROUPB_UPDATED_TEAMS);
		int[] points = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_UPDATED_POINTS).Select(int.Parse).ToArray();
		Assert.Equal(8, teams.Length);
		// Each neighbouring pair needs strictly fewer points below, or equal points with names in
		// ordinal order. For example, A on 6 above B on 3 passes, and B on 3 above A on 3 fails.
		for (int i = 1; i < teams.Length; i++)
			Assert.True(points[i - 1] > points[i] || (points[i - 1] == points[i] && string.CompareOrdinal(teams[i - 1], teams[i]) < 0));
	}

	[Fact]
	public void CupThreeShowsItsTableAdvancesToTheSemisAndALostSemiKnocksOut()
	{
		// Cup 3 is unlocked and the player team named through preferences before the menu opens,
		// so slot 0 of round one shows that team.
		PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT3_LOCK_STATUS, "unlocked");
		PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, "Gully Boys");
		OpenMenu();
		Run("tap Tournament tournament3Load", "tap Tournament teamType1Selected");
		Assert.Equal("Gully Boys", TextOf("round1TeamText0"));
		Assert.Equal("Team 31", TextOf("round1TeamText1"));
		Assert.Equal("Team 37", TextOf("round1TeamText7"));
		Assert.Equal("Target : " + OpponentTargetManager.OPPONENT_TARGET, TextOf("targetScoreText"));
		Assert.InRange(OpponentTargetManager.OPPONENT_TARGET, 30, 39);

		BackFromMatch(true);
		Assert.Equal(1, MatchConstants.tournament3MatchNumber);
		Assert.Equal(3, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS));
		Assert.Equal("Gully Boys", TextOf("round1TeamText0"));
		// Thirteen more results, with only the second match lost, make fourteen matches in all and
		// reach the semis.
		for (int i = 1; i < 14; i++)
			BackFromMatch(i != 1);
		// Three rival fixtures in each of the fourteen rounds, and the one lost match.
		Assert.Equal(14 * 3 * 3 + 3, Points(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS).Sum());
		Assert.Equal(Tournament3Script.Tournament3CurrentStage.Semis, Tournament3Script.currentStage);
		Assert.Equal("Semi Finals", TextOf("qualifierText"));

		BackFromMatch(false);
		// A lost semi shows the knockout panel in place of the cup screens. Home then resets cup
		// 3's status to 0 and returns to mode selection.
		Assert.True(Find("KnockedOut").activeSelf);
		Assert.False(Find("TournamentScreens").activeSelf);
		Run("tap Knockout homeButtonHandler", "wait 0.2");
		Assert.Equal(0, MatchConstants.tournament3CurrentStatus);
		Assert.Equal(ScreensEnum.SelectModeScreen, BackBtnHandler.currentScreen);
		// 17 menu loads: one on opening, fifteen from BackFromMatch (1 + 13 + 1) and one from the
		// home button.
		Assert.Equal(17, Logged("Loading scene MenuScene"));
	}

	[Fact]
	public void LockedCupsOnlyAskForTheirUnlockPopup()
	{
		OpenMenu();
		Run("tap Tournament tournament2Load", "tap Tournament tournament3Load");
		// Each locked cup only requests its unlock popup, so no team selection opens and the mode
		// is not switched to cup 2.
		Assert.Equal(new[] { "tournament2unlock", "tournament3unlock" }, popups);
		Assert.False(Find("TeamTypeSelection").activeSelf);
		Assert.NotEqual(ModesEnum.TournamentCup2, GameConstants.currentMode);
	}

	[Fact]
	public void CupTwoAsksItsPopupFirstAndALossKnocksOut()
	{
		PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT2_LOCK_STATUS, "unlocked");
		PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, "Gully Boys");
		// The one-name team list supplies the popup's opponent, and the target is preset to 44.
		PlayerPrefsX.SetStringArray(PlayerPrefTerms.TOURNAMENT2_TEAMS, new[] { "Chawl Kings" });
		OpponentTargetManager.OPPONENT_TARGET = 44;
		OpenMenu();
		Run("tap Tournament tournament2Load", "tap Tournament teamType1Selected", "tap Tournament2Screen playGame");
		Assert.Equal("tournament2popup", popups.Last());
		// The popup's texts are read after OnEnable has been sent to it.
		Run("send Tournament2Popup OnEnable");
		Assert.Equal(("Gully Boys", "Chawl Kings", "Target - Score 44 runs in 30 balls"), (TextOf("playerTeamPopText"), TextOf("opponentTeamPopText"), TextOf("targetPopText")));
		Run("tap Tournament2Screen tournament2Start", "wait 1");
		Assert.Equal("MatchPlayScene", Application.loadedLevelName);
		BackFromMatch(false);
		Assert.True(Find("KnockedOut").activeSelf);
	}

	[Fact]
	public void HiringTheUmpireCutsTheTargetOnceAndNeedsTheCoins()
	{
		OpenMenu();
		Run("tap Tournament tournament1Load", "tap Tournament teamType1Selected");
		// The umpire costs 500: 1200 becomes 700 and the target drops from 43 to 34. A second tap
		// changes nothing and the count stays 1, so only one hire is taken in this cup.
		Assert.Equal("500", TextOf("umpirePrice"));
		OpponentTargetManager.OPPONENT_TARGET = 43;
		StoreConstants.coinBalance = 1200;
		Run("tap ContactUmpire hireUmpireHandler");
		Assert.Equal((34, 700), (OpponentTargetManager.OPPONENT_TARGET, StoreConstants.coinBalance));
		Run("tap ContactUmpire hireUmpireHandler");
		Assert.Equal((34, 700), (OpponentTargetManager.OPPONENT_TARGET, StoreConstants.coinBalance));
		Assert.Equal(1, ContactUmpireConstants.hiredUmpireforCount);

		StoreConstants.coinBalance = 499;
		// A new cup with 499 coins, one short of the price, requests the nocoins popup and leaves
		// the balance as it was.
		Run("tap Tournament tournament1Load", "tap NewContinuePopup newGameTapped", "tap Tournament teamType1Selected", "tap ContactUmpire hireUmpireHandler");
		Assert.Equal("nocoins", popups.Last());
		Assert.Equal(499, StoreConstants.coinBalance);
	}

	[Fact]
	public void TheTenthHireSetsItsAchievement()
	{
		OpenMenu();
		// The count is preset to 9 so the next paid hire is the tenth; 500 coins pay for exactly
		// one.
		ContactUmpireConstants.hiredUmpireforCount = 9;
		StoreConstants.coinBalance = 500;
		Run("tap Tournament tournament1Load", "tap Tournament teamType1Selected", "tap ContactUmpire hireUmpireHandler");
		Assert.True(AchievementsScript.isHireUmpireTenTimesAchieved);
	}

	[Fact]
	public void GullyAsksForTheBetThenStartsTheMatch()
	{
		OpenMenu();
		Run("tap GullyKaRaja playGame");
		Assert.Equal("betting", popups.Last());
		// Team type 2 and target 52 are set after the betting popup and before starting. The match
		// gets 36 balls in 6 overs, 4 wickets and the preset target.
		GameConstants.currentTeamType = TeamTypeEnum.Type2;
		OpponentTargetManager.OPPONENT_TARGET = 52;
		Run("tap GullyKaRaja startTheGame", "wait 1");
		Assert.Equal((36, 6, 4, 52), (TournamentSettings.totalBallsAvailable, TournamentSettings.totalOversAvailable, TournamentSettings.totalWicketsAvailable, TournamentSettings.opponentTarget));
		Assert.Equal("MatchPlayScene", Application.loadedLevelName);
	}

	[Fact]
	public void TournamentScreenOpensManageTeamAndAsksForTheUmpirePopup()
	{
		OpenMenu();
		// Both taps are on the tournament screen: one opens the team panel, the other only
		// requests the umpire popup.
		Run("tap TournamentUI showManageTeamScreen", "tap TournamentUI showUmpirePopup");
		Assert.True(Find("ManageTeam").activeSelf);
		Assert.Equal("umpire", popups.Last());
	}
}
