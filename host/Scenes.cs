// The scene files' part: each builder creates a scene's objects and components and sets the fields
// the game reads. Sprites and sounds are blank named placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Each builder adds its components through SceneKit.Add, so the FillAll call that ends the builder
/// sees all of them and fills whatever public fields are still null.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Each name here must match the one passed to Engine.LoadScene or typed after the load
	/// command. Program starts with Intro.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Intro", Intro);
		Engine.RegisterScene("MenuScene", Menu);
		Engine.RegisterScene("MatchPlayScene", Match);
		Engine.RegisterScene("EndScene", End);
		Engine.RegisterScene("Tutorial", Tutorial);
	}

	/// <summary>
	/// Because the Text goes through Add, it is also queued for FillAll. With active false the
	/// object starts hidden, and show without a name skips it and its children.
	/// </summary>
	static Text Label(string name, GameObject parent, string text, bool active = true)
	{
		Text label = Add<Text>(name, parent, active);
		label.text = text;
		return label;
	}

	static void Intro()
	{
		Add<AdMaker>("Ads");
		Add<MessengerHelper>("MessengerHelper");
		Add<DeviceSize>("DeviceSize");
		Add<InAppPurchaseScript>("InAppPurchase");
		SoundManager sound = Add<SoundManager>("SoundManager");
		// Both sources are set here as children named Effects and MainScore; left null, FillAll
		// would add a child named after each field. cheerClip is still null and gets a blank clip
		// named cheerClip.
		sound.effectsSource = Add<AudioSource>("Effects", sound.gameObject);
		sound.musicSource = Add<AudioSource>("MainScore", sound.gameObject);
		// The music source's clip is a blank clip named MainScore, the source SoundManager.Awake
		// starts playing.
		sound.musicSource.clip = Placeholder<AudioClip>("MainScore");
		GameObject reporter = Obj("Reporter");
		Add<Reporter>(reporter);
		Add<ReporterGUI>(reporter);

		IntroScript intro = Add<IntroScript>("Intro");
		// The label's own object is active, but its inactive parent keeps it out of show's tree
		// until the popup is turned on.
		intro.exitPopup = Obj("ExitPopup", intro.gameObject, false);
		Label("ExitText", intro.exitPopup, "Do you want to exit?");
		intro.splashScreen = Add<Image>("Splash", intro.gameObject);
		Add<SplashScreen>(intro.splashScreen.gameObject);
		Label("Title", intro.gameObject, "Street cricket - tap Play");
		// FillAll comes last because it takes only the components added since its previous call
		// and then clears that list. It leaves the fields set above alone, since they are no
		// longer null.
		FillAll();
	}

	static void Menu()
	{
		Add<MenuDispatcherScript>("MenuDispatcher");
		GameObject mainMenu = Obj("MainMenu");
		Add<MainMenuUIHandler>(mainMenu);
		Add<MainMenuBtnScript>(mainMenu);
		Add<TournamentMenuBtnScript>("TournamentMenu", mainMenu);
		Add<OpponentTargetManager>("OpponentTarget");
		Add<AchievementsScript>("Achievements");
		Add<CareerStatsScript>("CareerStats");
		// This one hidden Loading object is handed to the arcade, cup and gully scripts. Left to
		// FillAll, each script would get its own child named loadingScreen.
		GameObject loading = Obj("Loading", null, false);
		Label("LoadingText", loading, "Loading...");

		ArcadeMenuBtnScript arcade = Add<ArcadeMenuBtnScript>("Arcade");
		// Only the mode buttons screen starts visible. The venue and rules screens, and the overs
		// and wickets labels under the rules screen, start hidden.
		arcade.arcadeModeBtnScreen = Obj("ArcadeModes", arcade.gameObject);
		arcade.arcadeVenueSelectionScreen = Obj("ArcadeVenues", arcade.gameObject, false);
		arcade.arcadeModeRulesScreen = Obj("ArcadeRules", arcade.gameObject, false);
		arcade.rulesOversText = Label("RulesOvers", arcade.arcadeModeRulesScreen, "Overs");
		arcade.rulesWicketsText = Label("RulesWickets", arcade.arcadeModeRulesScreen, "Wickets");
		arcade.loadingScreen = loading;

		TournamentModeUIHandler cups = Add<TournamentModeUIHandler>("Tournament");
		// The three cup screens sit under TournamentScreens, so each stays out of view until both
		// it and that parent are active.
		cups.teamTypeSelectionScreen = Obj("TeamTypeSelection", cups.gameObject, false);
		cups.tournamentScreens = Obj("TournamentScreens", cups.gameObject, false);
		cups.tournament1Screen = Obj("Tournament1Screen", cups.tournamentScreens, false);
		cups.tournament2Screen = Obj("Tournament2Screen", cups.tournamentScreens, false);
		cups.tournament3Screen = Obj("Tournament3Screen", cups.tournamentScreens, false);
		cups.profileScreen = Obj("ProfileScreen", cups.gameObject, false);
		Add<Tournament1Script>(cups.tournament1Screen).loadingScreen = loading;
		Add<TournamentScript>(cups.tournament2Screen).loadingScreen = loading;
		Add<Tournament3Script>(cups.tournament3Screen);
		Tournament3UIScript cup3 = Add<Tournament3UIScript>(cups.tournament3Screen);
		cup3.semisParent = Obj("semisParent", cup3.gameObject, false);
		cup3.finalsParent = Obj("finalsParent", cup3.gameObject, false);
		cup3.semisMatch1Text = Label("semisMatch1Text", cup3.semisParent, string.Empty);
		cup3.semisMatch2Text = Label("semisMatch2Text", cup3.semisParent, string.Empty);
		cup3.finalsTeam1Text = Label("finalsTeam1Text", cup3.finalsParent, string.Empty);
		cup3.finalsTeam2Text = Label("finalsTeam2Text", cup3.finalsParent, string.Empty);
		// This is the second TournamentScript in the scene. FillAll resolves a script-typed field
		// to the first match in add order, so a null TournamentScript field would point at the one
		// on Tournament2Screen.
		Add<TournamentScript>(cups.tournament3Screen).loadingScreen = loading;

		GameObject results = Obj("TournamentResults");
		Add<OpponentResultsScript>(results);
		Add<Tournament1Results>(results);
		Add<Tour3OpponentResultsScript>(results);
		Add<Tournament3Results>(results);

		KnockoutScript knockout = Add<KnockoutScript>("Knockout");
		knockout.knockedOutParent = Obj("KnockedOut", knockout.gameObject, false);
		Label("KnockedOutText", knockout.knockedOutParent, "Knocked out!");
		Add<TournamentUIScript>("TournamentUI").manageTeamScreen = Obj("ManageTeam", null, false);
		Add<ContactUmpireScript>("ContactUmpire");
		Add<TournamentNewContinueHandler>("NewContinuePopup");
		Add<Tournament2PopUpHandler>("Tournament2Popup", null, false);
		Add<GullyKaRajaScript>("GullyKaRaja").loadingScreen = loading;
		// Store runs before FillAll, so its components join the same batch as the menu's.
		// Script-typed fields on either side can then be matched to each other's instances.
		Store();
		FillAll();
	}

	/// <summary>
	/// Builds three item tabs, a coins tab and a rematch tab, all hidden under StoreObject, plus a
	/// hidden no-coin popup.
	/// </summary>
	static void Store()
	{
		GameObject storeObject = Obj("StoreObject");
		StoreUIScript store = Add<StoreUIScript>(storeObject);
		Add<StoreUnlockerScript>(storeObject);
		store.noCoinPopup = Obj("NoCoinPopup", storeObject, false);
		Label("NoCoinText", store.noCoinPopup, "Not enough coins");

		BatScreenUIScript bats = Add<BatScreenUIScript>(store.batScreen = Obj("BatScreen", storeObject, false));
		bats.popupParent = Obj("BatPopups", bats.gameObject, false);
		// Items fills the tab's equip, get, check-mark and row arrays in place. They must already
		// exist, sized for as many rows as the row array holds.
		Items(bats.gameObject, "Bat", bats.batEquipBtn, bats.batGetBtn, bats.batSelectedImage, bats.batParents);
		// There is one popup per entry of batUnlockPopups, numbered from 1: index 0 is BatPopup1
		// with currentBat 1. Its buy button is also stored in batBuyBtn at the same index, so
		// batBuyBtn needs at least as many entries.
		for (int i = 0; i < bats.batUnlockPopups.Length; i++) {
			BatPopupScript popup = Add<BatPopupScript>("BatPopup" + (i + 1), bats.popupParent, false);
			popup.currentBat = i + 1;
			popup.buyBtn = bats.batBuyBtn[i] = Add<Button>("BatBuy" + (i + 1), popup.gameObject);
			popup.batPrice = Label("BatPrice" + (i + 1), popup.gameObject, string.Empty);
			bats.batUnlockPopups[i] = popup.gameObject;
		}

		BallScreenUIScript balls = Add<BallScreenUIScript>(store.ballScreen = Obj("BallScreen", storeObject, false));
		balls.popupParent = Obj("BallPopups", balls.gameObject, false);
		Items(balls.gameObject, "Ball", balls.ballEquipBtn, balls.ballGetBtn, balls.ballSelectedImage, balls.ballParents);
		// Ball popups are plain hidden objects, with no popup script or buy button.
		for (int i = 0; i < balls.ballUnlockPopups.Length; i++)
			balls.ballUnlockPopups[i] = Obj("BallPopup" + (i + 1), balls.popupParent, false);

		StumpScreenUIScript stumps = Add<StumpScreenUIScript>(store.stumpScreen = Obj("StumpScreen", storeObject, false));
		stumps.popupParent = Obj("StumpsPopups", stumps.gameObject, false);
		Items(stumps.gameObject, "Stumps", stumps.stumpsEquipBtn, stumps.stumpsGetBtn, stumps.stumpsSelectedImage, stumps.stumpsParents);
		for (int i = 0; i < stumps.stumpsUnlockPopups.Length; i++) {
			// Stumps popups get a script and a buy button as bats do, but the button is not copied
			// into a tab array.
			StumpsPopupScript popup = Add<StumpsPopupScript>("StumpsPopup" + (i + 1), stumps.popupParent, false);
			popup.currentStumps = i + 1;
			popup.buyBtn = Add<Button>("StumpsBuy" + (i + 1), popup.gameObject);
			stumps.stumpsUnlockPopups[i] = popup.gameObject;
		}

		CoinScreenUIScript coins = Add<CoinScreenUIScript>(store.coinScreen = Obj("CoinScreen", storeObject, false));
		coins.TimeKeeper = Obj("TimeKeeper", coins.gameObject, false);
		Add<FreeCoinTimer>(coins.TimeKeeper);
		// Four buttons would be named FreeCoins, CoinPack1, CoinPack2 and CoinPack3.
		for (int i = 0; i < coins.coinGetBtn.Length; i++)
			coins.coinGetBtn[i] = Add<Button>(i == 0 ? "FreeCoins" : "CoinPack" + i, coins.gameObject);
		store.rematchScreen = Obj("RematchScreen", storeObject, false);
		RematchScreenUIScript rematches = Add<RematchScreenUIScript>(store.rematchScreen);
		for (int i = 0; i < rematches.rematchGetBtn.Length; i++)
			rematches.rematchGetBtn[i] = Add<Button>("RematchPack" + (i + 1), rematches.gameObject);
	}

	/// <summary>
	/// One row per item: equip button, check mark and get button (in the screen's get list from the
	/// second item on), redrawn by the item's visibility script from "&lt;item&gt;&lt;n&gt;Status".
	/// </summary>
	static void Items(GameObject screen, string item, Button[] equip, Button[] get, GameObject[] selected, GameObject[] parents)
	{
		for (int i = 0; i < parents.Length; i++) {
			// For item Bat and i = 0, the row is Bat1 with children Bat1Equip, Bat1Equipped and
			// Bat1Get. Its key, Bat1Status, is the same 1-based key GameConstants.equippedIndex
			// reads, where 2 means equipped.
			GameObject row = parents[i] = Obj(item + (i + 1), screen);
			StoreScreenVisibilityScript visibility = Add<StoreScreenVisibilityScript>(row);
			visibility.storeObjString = item + (i + 1) + "Status";
			visibility.equipButton = (equip[i] = Add<Button>(item + (i + 1) + "Equip", row)).gameObject;
			visibility.checkMark = selected[i] = Obj(item + (i + 1) + "Equipped", row);
			Button getButton = Add<Button>(item + (i + 1) + "Get", row);
			visibility.getButton = getButton.gameObject;
			// With six rows, get[0] to get[4] hold Bat2Get to Bat6Get, so the get array needs one
			// entry fewer than there are rows.
			if (i > 0)
				get[i - 1] = getButton;
		}
	}

	/// <summary>
	/// Each batsman gets a BatCollider child and one sprite and one hit sound slot per
	/// BatVariations member, six in all. The slots start null and FillAll fills them, for example
	/// batHitSounds[0] with a blank clip named batHitSounds0.
	/// </summary>
	static Batsman NewBatsman(string name, GameObject parent)
	{
		Batsman batsman = Add<Batsman>(name, parent);
		batsman.myCollider = Add<BatCollider>("BatCollider", batsman.gameObject);
		int bats = System.Enum.GetValues(typeof(BatVariations)).Length;
		batsman.batSprites = new SpriteRenderer[bats];
		batsman.batHitSounds = new AudioClip[bats];
		return batsman;
	}

	static void Match()
	{
		OpponentTeamManager team = Add<OpponentTeamManager>("OpponentTeam");
		MatchPlay match = Add<MatchPlay>("MatchPlay");
		Add<MatchConstants>("MatchConstants");
		Add<InGameBowlingDifficulty>("BowlingDifficulty");
		Add<FetchShotTiming>("FetchShotTiming");
		Add<Rotate>("Fan");
		Add<Rigidbody>(Add<BallPhysics>("RubberBall").gameObject);
		Add<ExtrasCollider>("ExtrasCollider");

		// Both mode UIs start hidden, and the tournament scoreboard labels live on the tournament
		// UI.
		MatchManagerScript manager = match.matchManager = Add<MatchManagerScript>("MatchManager");
		manager.arcadeModeUI = Obj("ArcadeModeUI", null, false);
		manager.tournamentModeUI = Obj("TournamentModeUI", null, false);
		TournamentMatchUIScript board = Add<TournamentMatchUIScript>(manager.tournamentModeUI);
		board.targetText = Label("Target", board.gameObject, string.Empty);
		board.runsWicketsText = Label("RunsWickets", board.gameObject, "0/0");
		board.oversText = Label("Overs", board.gameObject, "0.0");
		board.runRateText = Label("RequiredRate", board.gameObject, string.Empty);

		GameObject results = Obj("MatchResult");
		match.loseManager = Add<LoseScript>(results);
		Add<WinScript>(results);

		GameObject batsmen = Obj("Batsmen");
		match.batsmanParent = batsmen.transform;
		Batsman[] strikers = new Batsman[6], runners = new Batsman[6];
		for (int i = 0; i < 6; i++) {
			strikers[i] = NewBatsman("Batsman0" + (i + 1), batsmen);
			runners[i] = NewBatsman("NonStriker0" + (i + 1), batsmen);
		}
		match.batsman01 = strikers[0]; match.batsman02 = strikers[1]; match.batsman03 = strikers[2];
		match.batsman04 = strikers[3]; match.batsman05 = strikers[4]; match.batsman06 = strikers[5];
		match.nonStriker01 = runners[0]; match.nonStriker02 = runners[1]; match.nonStriker03 = runners[2];
		match.nonStriker04 = runners[3]; match.nonStriker05 = runners[4]; match.nonStriker06 = runners[5];
		// The loop runs to each list's Capacity, not its Count, so a list created with room for 5
		// takes Batsman01 to Batsman05. A capacity above 6 would index past the six built. Both
		// teams share the same batsman components.
		for (int i = 0; i < match.batsmenTeam01.Capacity; i++) {
			match.batsmenTeam01.Add(strikers[i]);
			match.nonStrikerTeam01.Add(runners[i]);
		}
		for (int i = 0; i < match.batsmenTeam02.Capacity; i++) {
			match.batsmenTeam02.Add(strikers[i]);
			match.nonStrikerTeam02.Add(runners[i]);
		}

		// The Tutorial builds its own NewBall in the same way: a Collider and a trail that starts
		// disabled.
		match.shotBall01 = Add<Shotball>("NewBall");
		Add<Collider>(match.shotBall01.gameObject);
		match.shotBall01.trail = Add<TrailRenderer>("Trail", match.shotBall01.gameObject);
		match.shotBall01.trail.enabled = false;

		match.oppTeam = team;
		team.fielderParent = Obj("Fielders").transform;
		team.bowlerParent = Obj("Bowlers").transform;
		// The number is appended after "Pos0", so entry 0 is Pos01 and entry 9 would be Pos010.
		for (int i = 0; i < team.fielderPositionCoordinates.Length; i++)
			team.fielderPositionCoordinates[i] = Obj("Pos0" + (i + 1), team.fielderParent.gameObject).transform;
		// One loop sets bowlers and fielders together, so fielders needs at least as many entries
		// as bowlers. Each bowler's Ball sprite starts hidden and carries a Collider.
		for (int i = 0; i < team.bowlers.Length; i++) {
			Bowler bowler = team.bowlers[i] = Add<Bowler>("Bowler0" + (i + 1), team.bowlerParent.gameObject);
			bowler.ballSprite = Add<SpriteRenderer>("Ball", bowler.gameObject, false);
			Add<Collider>(bowler.ballSprite.gameObject);
			team.fielders[i] = Add<Fielder>("Fielder0" + (i + 1), team.fielderParent.gameObject);
		}

		match.shotCalc = Add<ShotCalculator>("ShotCalculator");
		// All five tables get the same grades: batTiming[bat] of a ball is min(ball + bat, 4), so
		// ball 1, bat 2 is MixOkPerfect and ball 3, bat 2 is capped to Perfect. The inner loop
		// uses whatever length a new BallTiming's batTiming has.
		foreach (ShotCalculator.BallTiming[] table in new[] { match.shotCalc.ball01_Time, match.shotCalc.ball02_Time, match.shotCalc.ball03_Time, match.shotCalc.ball04_Time, match.shotCalc.ball05_Time })
			for (int ball = 0; ball < table.Length; ball++) {
				table[ball] = new ShotCalculator.BallTiming();
				for (int bat = 0; bat < table[ball].batTiming.Length; bat++)
					table[ball].batTiming[bat] = (ShotGrading) System.Math.Min(ball + bat, (int) ShotGrading.Perfect);
			}

		match.umpireGuy = Add<Umpire>("Umpire");
		StumpCollider stumps = Add<StumpCollider>("Stumps");
		for (int i = 0; i < match.Stumps.Length; i++)
			match.Stumps[i] = Obj("Stumps0" + (i + 1), stumps.gameObject);
		Add<OutOfWicketCollider>("OutOfWicket");
		Background background = Add<Background>("Background");
		for (int i = 0; i < background.grounds.Length; i++)
			background.grounds[i] = Obj("Ground0" + (i + 1), background.gameObject);

		// The pause screen starts hidden. The runs and timer labels are hidden root objects, and
		// the extras-coins object is visible while its text starts hidden.
		match.pauseScript = Add<PauseScreenScript>("Pause");
		match.pauseScript.pauseScreen = Obj("PauseScreen", match.pauseScript.gameObject, false);
		match.pauseButton = Add<Button>("PauseButton");
		match.runsDisplay = Label("RunsDisplay", null, string.Empty, false);
		match.timerDisplay = Label("Timer", null, string.Empty, false);
		match.extrasHitCoinsDisplay = Obj("ExtrasCoins");
		match.extrasHitCoinsDisplay_Text = Label("ExtrasCoinsText", match.extrasHitCoinsDisplay, string.Empty, false);

		GameObject roadside = Obj("Roadside");
		// Fourteen moving extras start hidden, each with a hidden Hit child and a SpriteRenderer.
		// Only these go into ExtraElements; the scooter, cycle and window added after them are
		// active and left out of that list.
		string[] moving = { "Milkman", "Rickshaw", "Fisherwoman_L1", "Girl02_L1", "OldMan_L1", "Fisherwoman_L2", "Girl02_L2", "OldMan_L2",
			"Fisherwoman_R1", "Girl02_R1", "OldMan_R1", "Fisherwoman_R2", "Girl02_R2", "OldMan_R2" };
		foreach (string name in moving) {
			Extras extra = Add<Extras>(name, roadside, false);
			Obj(name + "Hit", extra.gameObject, false);
			Add<SpriteRenderer>(extra.gameObject);
			match.ExtraElements.Add(extra);
		}
		foreach (string name in new[] { "Scooter", "Cycle", "Window" })
			Add<Extras>(name, roadside);
		FillAll();
	}

	static void End()
	{
		WinUIScript end = Add<WinUIScript>("EndScreen");
		end.arcadeRunsText = Label("ArcadeRuns", end.gameObject, string.Empty);
		end.rewardText = Label("Reward", end.gameObject, string.Empty);
		end.tournamentMatchWonText = Label("MatchWon", end.gameObject, string.Empty);
		end.tournamentMatchLoseText = Label("MatchLost", end.gameObject, string.Empty);
		end.tournamentModeRewardsText = Label("CupReward", end.gameObject, string.Empty);
		FillAll();
	}

	static void Tutorial()
	{
		// The names built here are what the trigger command looks up. For example, "trigger
		// Scooter Ball" sends OnTriggerEnter to Scooter with the Collider of the object named
		// Ball.
		TutorialManager tutorial = Add<TutorialManager>("TutorialManager");
		tutorial.shotBall = Add<Shotball>("NewBall");
		Add<Collider>(tutorial.shotBall.gameObject);
		tutorial.shotBall.trail = Add<TrailRenderer>("Trail", tutorial.shotBall.gameObject);
		tutorial.shotBall.trail.enabled = false;
		tutorial.extraCoinsDisplayObject = Obj("ExtraCoins", null, false);
		tutorial.extraCoinsText = Label("ExtraCoinsText", tutorial.extraCoinsDisplayObject, string.Empty);
		tutorial.phase06 = Obj("Phase06", null, false);
		Label("Phase06Text", tutorial.phase06, "Well done! Hit the roadside objects for coins.");
		Add<BatCollider>("BatCollider");
		Add<Collider>("Ball");
		Add<Extras>("Scooter");
		FillAll();
	}
}
