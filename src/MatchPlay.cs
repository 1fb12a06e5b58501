/*
 * Runs one batting innings of the cricket game. It places the active team's batsmen from a stored
 * batting order and starts and stops the opponent's bowling through timed coroutines. It turns
 * each hit shot into runs and handles outs, wides, no-balls, moving extras and the resume
 * countdown after a pause. Runs, overs, balls in the over and wickets are static, so other scripts
 * read them through static getters, and each finished ball is reported through
 * matchManager.playBall. Scoring is deferred: SetRuns only resets the streak counters and starts
 * DisplayRuns, which adds the runs a second later unless a moving extra was hit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MatchPlay : MonoBehaviour {
	/// <summary>
	/// The six batsmanNN and nonStrikerNN objects are scene characters; playingBatsman and
	/// nonStrikerBatsman point at whichever two are currently shown.
	/// </summary>
	public Batsman batsman01,batsman02,batsman03,batsman04,batsman05,batsman06,playingBatsman,nonStriker01,nonStriker02,nonStriker03,nonStriker04,nonStriker05,nonStriker06,nonStrikerBatsman;
	/// <summary>
	/// Batting order slots per team type: Type1 uses the 01 lists and Type2 the 02 lists, each
	/// striker slot paired with the non-striker object at the same index.
	/// </summary>
	public List<Batsman> batsmenTeam01 = new List<Batsman> (5);
	public List<Batsman> nonStrikerTeam01 = new List<Batsman> (5);
	public List<Batsman> batsmenTeam02 = new List<Batsman> (4);
	public List<Batsman> nonStrikerTeam02 = new List<Batsman> (4);
	public Shotball shotBall01;
	public Transform batsmanParent;
	public static bool bBatsmanBusy;
	public OpponentTeamManager oppTeam;
	/// <summary>
	/// Static, so the values outlive this component; Start sets runs, wickets, overs and balls back
	/// to zero for each innings.
	/// </summary>
	private static int overs,ballsInOver,wickets,runs;
	/// <summary>
	/// Set true by StopBowling and cleared again once StartBowl has asked the opponent team to
	/// throw.
	/// </summary>
	public static bool bStopBall;
	public static bool isWide ,isNo;

	public ShotCalculator shotCalc;
	BallHitShots currentHitShot;

	static BowlerDifficultyLevel bowlerDiff;

	float currentRunRate,requiredRunRate;
	public MatchManagerScript matchManager;
	public PauseScreenScript pauseScript;
	public Umpire umpireGuy;

	public Text runsDisplay,timerDisplay;
	public Text extrasHitCoinsDisplay_Text;
	public GameObject extrasHitCoinsDisplay;

	public LoseScript loseManager;

	/// <summary>
	/// Indexed in fixed groups by SetMovingExtras: 0-1 centre, 2-7 left, 8-13 right;
	/// StopMovingExtras walks indices 0 to 13, so the list needs at least 14 entries.
	/// </summary>
	public List<Extras> ExtraElements = new List<Extras>();

	/// <summary>
	/// Index of the last extra shown, so SetMovingExtras never picks the same one twice in a row.
	/// </summary>
	int CurrentMovingExtraNumber;
	public Extras currentMovingExtra;

	public static bool isBowled;

	public static BackgroundsEnum currentBackground;

	public AudioClip scoringCheer;

	/// <summary>
	/// One object per StumpVariations value, indexed by the enum's integer value.
	/// </summary>
	public GameObject[] Stumps = new GameObject [4];

	public Button pauseButton;

	/// <summary>
	/// Consecutive boundary counters for the three-in-a-row achievements.
	/// </summary>
	int counter_Three4s, counter_Three6s;

	void Awake() {
		counter_Three4s = 0;
		AdMaker.ToggleBanner (false);
		AdMaker.ToggleSmartBanner (true);
		// The same 0.9 scale is restored by DisplayUnpause when play resumes.
		Time.timeScale = 0.9f;
		GameConstants.isPaused = false;
		SoundManager.StopMainScore ();

		// Career mode forces team Type1 before LoadBatsmen reads currentTeamType.
		if (GameConstants.currentParentMode == GameConstants.GameModes.CareerMode) {
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
		}

		LoadBatsmen ();
	}

	void Start () {
		
		// Target runs and overs are set here, and the score reset below, before the rates are
		// computed, so CalculateRunRates never sees the previous values.
		GameConstants.targetRuns = 50;
		GameConstants.targetOvers = 5;

		SetStumps( GameConstants.CurrentUsedStumps );
		shotBall01.SetBall (GameConstants.currentUsedBall);
		bStopBall = false;
		// Clears hit flags left over from earlier play, so StopMovingExtras can hide every extra
		// again.
		for ( int i = 0; i < ExtraElements.Count; i++ ){
			ExtraElements[i].extraElementHit = false;
		}
		SetOvers (0);
		runs = 0;
		wickets = 0;
		SetBallsInOver (0);
		CalculateRunRates ();
		Debug.Log ("Loaded Batsman");
		StartBowling (1.5f);
	}

	/// <summary>
	/// For each order slot, maps the CharacterEnum to its striker and non-striker objects, then
	/// puts slot 0 on strike and slot 1 at the other end. Boy05 uses the 06 objects and Girl01 uses
	/// the 05 objects. An order entry matching none of the six cases leaves that slot as it was.
	/// </summary>
	void LoadBatsmen() {
		switch (GameConstants.currentTeamType) {

		case TeamTypeEnum.Type1 : {
			for (int i = 0; i < batsmenTeam01.Capacity; i++) {
				if (GameConstants.batsmenOrderTeam01[i] == CharacterEnum.Boy01) {
					batsmenTeam01[i] = batsman01;
					nonStrikerTeam01[i] = nonStriker01;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy02) {
					batsmenTeam01[i] = batsman02;
					nonStrikerTeam01[i] = nonStriker02;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy03) {
					batsmenTeam01[i] = batsman03;
					nonStrikerTeam01[i] = nonStriker03;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy04) {
					batsmenTeam01[i] = batsman04;
					nonStrikerTeam01[i] = nonStriker04;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy05) {
					batsmenTeam01[i] = batsman06;
					nonStrikerTeam01[i] = nonStriker06;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Girl01) {
					batsmenTeam01[i] = batsman05;
					nonStrikerTeam01[i] = nonStriker05;
				}
			}

			SetPlayingBatsman (batsmenTeam01[0]);
			SetNonStrikerBatsmman(nonStrikerTeam01[1]);

		} break;

		case TeamTypeEnum.Type2 : {
			for (int i = 0; i < batsmenTeam02.Capacity; i++) {
				if (GameConstants.batsmenOrderTeam02[i] == CharacterEnum.Boy01) {
					batsmenTeam02[i] = batsman01;
					nonStrikerTeam02[i] = nonStriker01;
				}
				else if (GameConstants.batsmenOrderTeam02 [i] == CharacterEnum.Boy02) {
					batsmenTeam02[i] = batsman02;
					nonStrikerTeam02[i] = nonStriker02;
				}
				else if (GameConstants.batsmenOrderTeam02 [i] == CharacterEnum.Boy03) {
					batsmenTeam02[i] = batsman03;
					nonStrikerTeam02[i] = nonStriker03;
				}
				else if (GameConstants.batsmenOrderTeam02 [i] == CharacterEnum.Boy04) {
					batsmenTeam02[i] = batsman04;
					nonStrikerTeam02[i] = nonStriker04;
				}
				else if (GameConstants.batsmenOrderTeam02 [i] == CharacterEnum.Boy05) {
					batsmenTeam02[i] = batsman06;
					nonStrikerTeam02[i] = nonStriker06;
				}
				else if (GameConstants.batsmenOrderTeam02 [i] == CharacterEnum.Girl01) {
					batsmenTeam02[i] = batsman05;
					nonStrikerTeam02[i] = nonStriker05;
				}
			}
			
			SetPlayingBatsman (batsmenTeam02[0]);
			SetNonStrikerBatsmman(nonStrikerTeam02[1]);
			
		} break;

			
		// Only the striker list is filled here; the non-striker comes from nonStrikerTeam01 as it
		// already stands.
		default : {
			for (int i = 0; i < batsmenTeam01.Capacity; i++) {
				if (GameConstants.batsmenOrderTeam01[i] == CharacterEnum.Boy01) {
					batsmenTeam01[i] = batsman01;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy02) {
					batsmenTeam01[i] = batsman02;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy03) {
					batsmenTeam01[i] = batsman03;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy04) {
					batsmenTeam01[i] = batsman04;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Boy05) {
					batsmenTeam01[i] = batsman06;
				}
				else if (GameConstants.batsmenOrderTeam01 [i] == CharacterEnum.Girl01) {
					batsmenTeam01[i] = batsman05;
				}
			}
			
			SetPlayingBatsman (batsmenTeam01[0]);
			SetNonStrikerBatsmman(nonStrikerTeam01[1]);
			
		} break;
		}

	}

	public void StartBowling(float time) {
		StartCoroutine (StartBowl (time));
	}
	
	/// <summary>
	/// Waits the given delay, asks the opponent team to throw, then clears bStopBall.
	/// </summary>
	IEnumerator StartBowl( float time ) {
		yield return new WaitForSeconds (time);
		Debug.Log ("StartBowling called");
		
		oppTeam.ThrowBall ();
		bStopBall = false;
	}

	public void StopBowling() {
		bStopBall = true;
		oppTeam.StopBall ();
	}

	/// <summary>
	/// Hides all six striker objects and then shows one, so only a single striker is visible; the
	/// selected bat is applied on every switch.
	/// </summary>
	public void SetPlayingBatsman( Batsman player ) {
		batsman01.gameObject.SetActive (false);
		batsman02.gameObject.SetActive (false);
		batsman03.gameObject.SetActive (false);
		batsman04.gameObject.SetActive (false);
		batsman05.gameObject.SetActive (false);
		batsman06.gameObject.SetActive (false);
		playingBatsman = player;
		playingBatsman.SetBat (GameConstants.currentUsedBat);
		playingBatsman.gameObject.SetActive (true);
		playingBatsman.SetStriker (true);
	}

	public void SetNonStrikerBatsmman( Batsman player ) {
		nonStriker01.gameObject.SetActive (false);
		nonStriker02.gameObject.SetActive (false);
		nonStriker03.gameObject.SetActive (false);
		nonStriker04.gameObject.SetActive (false);
		nonStriker05.gameObject.SetActive (false);
		nonStriker06.gameObject.SetActive (false);
		nonStrikerBatsman = player;
		nonStrikerBatsman.gameObject.SetActive (true);

		nonStrikerBatsman.SetStriker (false);
	}

	public void PlayBatsmanShot( BatsmanShots shotName ) {
		// Stored globally before the animation starts, so other scripts can read which shot is
		// being played.
		GameConstants.currentHitShot = shotName;
		playingBatsman.Play (shotName);
	}

	public void PlayShotBall( BallHitShots shotName ) {
		shotBall01.ShotHit (shotName);
		currentHitShot = shotName;
		GiveRuns ();

	}

	/// <summary>
	/// Turns the stored shot into runs. CoverDrive_4_1, OnDrive_4_1 and the StraightDrive_4 shots
	/// give 4 with the ball trail, umpire signal and stats. The StraightDrive_6 and Scooter shots
	/// give 6. OnDrive_Ground and SquareCut_4_1 give 1 and most other shots give 2. Example: three
	/// straight-drive fours in a row take counter_Three4s to 1, 2, 3, because SetRuns(4) leaves it
	/// alone, and the third sets the achievement flag.
	/// </summary>
	void GiveRuns() {
		if( currentHitShot == BallHitShots.CoverDrive_4_1 ) {
			SetRuns( 4 );
			shotBall01.trail.enabled = true;

			// This counter is reset by SetRuns with a non-four and by a defensive shot, so it
			// counts consecutive boundary fours.
			counter_Three4s++;
			if( counter_Three4s >=3 ) {
				AchievementsScript.isHit3FoursinRowAchieved = true;
			}

			CareerStatsScript.FoursHit++;
			umpireGuy.UmpireRuns( UmpireActions.Four );
		} else if( currentHitShot == BallHitShots.CoverDrive_4_2 ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.CoverDrive_Ground ||  currentHitShot == BallHitShots.CoverDrive_Ground_Stop) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.Hook_4_1 || currentHitShot == BallHitShots.Hook_4_2 ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.Hook_ExtrasHit ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.Hook_Ground ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.Hook_Window ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.OnDrive_4_1 ) {
			SetRuns( 4 );
			shotBall01.trail.enabled = true;

			counter_Three4s++;
			if( counter_Three4s >=3 ) {
				AchievementsScript.isHit3FoursinRowAchieved = true;
			}

			CareerStatsScript.FoursHit++;
			umpireGuy.UmpireRuns( UmpireActions.Four );
		} else if( currentHitShot == BallHitShots.OnDrive_4_2 ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.OnDrive_ExtrasHit ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.OnDrive_Ground ) {
			SetRuns( 1 );
			// Random.Range with int arguments excludes the maximum, so chance is 1 to 10 and
			// values 6 to 10 give an even chance of the fielder sound.
			int chance = Random.Range(1,11);
			if(chance >= 6) {
				SoundManager.PlayFielderSound(oppTeam.fielderEncourageSound);
			}
		} else if( currentHitShot == BallHitShots.SquareCut_4_1 ) {
			int chance = Random.Range(1,11);
			if(chance >= 6) {
				SoundManager.PlayFielderSound(oppTeam.fielderEncourageSound);
			}
			SetRuns( 1 );
		} else if( currentHitShot == BallHitShots.SquareCut_4_2 ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.SquareCut_Ground ) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.StraightDrive_4 || currentHitShot == BallHitShots.StraightDrive_4_2 || currentHitShot == BallHitShots.StraightDrive_4_3 || currentHitShot == BallHitShots.StraightDrive_4_4 ) {
			SetRuns( 4 );
			shotBall01.trail.enabled = true;

			counter_Three4s++;
			if( counter_Three4s >= 3 ) {
				AchievementsScript.isHit3FoursinRowAchieved = true;
			}

			CareerStatsScript.FoursHit++;
			umpireGuy.UmpireRuns( UmpireActions.Four );
		} else if( currentHitShot == BallHitShots.StraightDrive_6 || currentHitShot == BallHitShots.StraightDrive_6_2 || currentHitShot == BallHitShots.StraightDrive_6_3 || currentHitShot == BallHitShots.StraightDrive_6_4) {
			SetRuns( 6 );
			shotBall01.trail.enabled = true;

			counter_Three6s++;
			if( counter_Three6s >= 3 ) {
				AchievementsScript.isHit3SixesinRowAchieved = true;
			}

			CareerStatsScript.SixesHit++;
			umpireGuy.UmpireRuns( UmpireActions.Six );
		} else if( currentHitShot == BallHitShots.StraightDrive_Ground ||  currentHitShot == BallHitShots.StraightDrive_Ground02) {
			SetRuns( 2 );
		} else if( currentHitShot == BallHitShots.StraightDrive_Scooter || currentHitShot == BallHitShots.StraightDrive_Scooter_BG02 ) {
			SetRuns( 6 );
			shotBall01.trail.enabled = true;

			counter_Three6s++;
			if( counter_Three6s >=3 ) {
				AchievementsScript.isHit3SixesinRowAchieved = true;
			}

			CareerStatsScript.SixesHit++;
			umpireGuy.UmpireRuns( UmpireActions.Six );
		} else if( currentHitShot == BallHitShots.Defense ) {
			Debug.Log ("Defense");
			int chance = Random.Range(1,11);
			if(chance >= 6) {
				SoundManager.PlayFielderSound(oppTeam.fielderEncourageSound);
			}
			// A defensive shot scores nothing, so the ball is completed directly without going
			// through SetRuns; it still breaks both streaks.
			counter_Three4s = 0;
			counter_Three6s = 0;
			matchManager.playBall();
		} else {
			Debug.Log ("You're supposed to be out, not look for scores!");
		}
	}

	/// <summary>
	/// Swaps ends by slot index. Example: striker in slot 0 and non-striker in slot 1 gives
	/// batsmenTeam01[1] on strike and nonStrikerTeam01[0] at the other end. Equal indices mean one
	/// batsman is left alone after the runner took strike, so he is only shown again. Other team
	/// types change nothing.
	/// </summary>
	public void InterchangeBatsmen() {
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
			int index = nonStrikerTeam01.IndexOf (nonStrikerBatsman);
			int index1 = batsmenTeam01.IndexOf (playingBatsman);
			if (index != index1) {
				SetPlayingBatsman (batsmenTeam01 [index]);
				SetNonStrikerBatsmman (nonStrikerTeam01 [index1]);
			}else{
				playingBatsman.gameObject.SetActive (true);
			}
		}
		else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
			int index = nonStrikerTeam02.IndexOf (nonStrikerBatsman);
			int index1 = batsmenTeam02.IndexOf (playingBatsman);
			if (index != index1) {
				SetPlayingBatsman (batsmenTeam02 [index]);
				SetNonStrikerBatsmman (nonStrikerTeam02 [index1]);
			}else{
				playingBatsman.gameObject.SetActive (true);
			}
		}
	}

	public void BatsmanOut() {
		// A bowled dismissal skips the fielders' appeal sound.
		if( isBowled == false ) {
			SoundManager.PlayFielderSound (oppTeam.fieldersAppeal);
		}
		StartCoroutine (BatsmanOutSequence ());
	}

	public void FieldersAppealOnCatch() {
		SoundManager.PlayFielderSound (oppTeam.fieldersAppeal);
		oppTeam.currentBowler.bowlerAnimator.SetInteger("Action",20);
		oppTeam.FielderAct (FielderActions.Rejoice);
	}

	IEnumerator BatsmanOutSequence() {
		StopBowling ();
		yield return new WaitForSeconds (1.5f);
		// Freezes the striker's animation while the umpire signals; it is set back to 1 once the
		// next batsman is chosen.
		playingBatsman.batsmanAnimator.speed = 0;

		umpireGuy.UmpireAct (UmpireActions.Out);
		// Type1 shows "All Out!" from the fifth wicket and other team types from the fourth;
		// SetWicketsLost also lowers the match manager's remaining wicket count.
		SetWicketsLost (GetWicketsLost () + 1);
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
			if (GetWicketsLost () <= 4) {
				StartCoroutine (DisplayRuns ("Out!"));	
			} else {
				StartCoroutine (DisplayRuns ("All Out!"));	
			}
		} else {
			if (GetWicketsLost () <= 3) {
				StartCoroutine (DisplayRuns ("Out!"));	
			} else {
				StartCoroutine (DisplayRuns ("All Out!"));	
			}

		}
		matchManager.playBall ();

		yield return new WaitForSeconds (1.5f);
		
		playingBatsman.gameObject.SetActive (false);
		yield return new WaitForSeconds (1f);
		// In ArcadeMode2 no replacement is chosen and bowling is not restarted here;
		// matchManager.playBall is called instead.
		if (GameConstants.currentMode != ModesEnum.ArcadeMode2) {

			switch( GameConstants.currentTeamType ) {
			case TeamTypeEnum.Type1: {
				int nextBatsmanID, nsIndex, pIndex;
				nsIndex = nonStrikerTeam01.IndexOf (nonStrikerBatsman);
				pIndex = batsmenTeam01.IndexOf (playingBatsman);
				// The next slot is one past the higher of the two current slots. Example: striker
				// in slot 0 and non-striker in slot 1 give 2, and the same holds after the ends
				// are swapped.
				nextBatsmanID = Mathf.Max (nsIndex, pIndex) + 1;

				ChooseNextBatsman (nextBatsmanID);
			} break;
			
			default: {
				int nextBatsmanID, nsIndex, pIndex;
				nsIndex = nonStrikerTeam02.IndexOf (nonStrikerBatsman);
				pIndex = batsmenTeam02.IndexOf (playingBatsman);
				nextBatsmanID = Mathf.Max (nsIndex, pIndex) + 1;

				ChooseNextBatsman (nextBatsmanID);
			} break;
			}

			Debug.Log ("BATSMAN OUT SEQUENCE");
			// Applies to whichever batsman is now on strike, which may be the newly chosen one.
			playingBatsman.batsmanAnimator.speed = 1;
			// While paused, DisplayUnpause restarts bowling after its countdown instead.
			if (!GameConstants.isPaused) {
				StartBowling (1f);
			}
		} else if (GameConstants.currentMode == ModesEnum.ArcadeMode2) {
			matchManager.playBall ();
		}
	}

	/// <summary>
	/// Type1 brings in the next slot with an Entry animation while at most 3 wickets have fallen
	/// and the slot is inside the order. At exactly 4 wickets with the order used up, the
	/// non-striker's own striker object takes strike alone and the non-striker is hidden. Otherwise
	/// "All Out!" is shown. Type2 applies the same rule with 2 and 3 wickets.
	/// </summary>
	void ChooseNextBatsman( int nextID ) {
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
			if (GetWicketsLost () <= 3 && nextID < batsmenTeam01.Capacity) {
				SetPlayingBatsman (batsmenTeam01 [nextID]);
				playingBatsman.Play (BatsmanShots.Entry);
				Debug.Log ("Next Batsman ID: " + nextID);
			} else if (GetWicketsLost () == 4 && nextID >= batsmenTeam01.Capacity) {
				Debug.Log ("Setting Runner as Batsman");
				SetPlayingBatsman (batsmenTeam01 [nonStrikerTeam01.IndexOf (nonStrikerBatsman)]);
				nonStrikerBatsman.gameObject.SetActive (false);
			} else {
				StartCoroutine (DisplayRuns ("All Out!"));
			}
		}

		else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
			if (GetWicketsLost () <= 2 && nextID < batsmenTeam02.Capacity) {
				SetPlayingBatsman (batsmenTeam02 [nextID]);
				playingBatsman.Play (BatsmanShots.Entry);
			} else if (GetWicketsLost () == 3 && nextID >= batsmenTeam02.Capacity) {
				Debug.Log ("Setting Runner as Batsman");
				SetPlayingBatsman (batsmenTeam02 [nonStrikerTeam02.IndexOf (nonStrikerBatsman)]);
				nonStrikerBatsman.gameObject.SetActive (false);
			} else {
				StartCoroutine (DisplayRuns ("All Out!"));
			}
		}
	}

	/// <summary>
	/// Used between overs: bowling stops, rates are recomputed, both batsmen are hidden and
	/// swapped, then bowling restarts with no extra delay.
	/// </summary>
	public IEnumerator BowlerChangePause() {
		StopBowling ();
		CalculateRunRates();
		playingBatsman.gameObject.SetActive (false);
		nonStrikerBatsman.gameObject.SetActive (false);
		yield return new WaitForSeconds (0.9f);
		InterchangeBatsmen ();
		yield return new WaitForSeconds (0.5f);
		StartBowling (0);
	}

	/// <summary>
	/// Both rates are in runs per ball. Example: target 50 in 5 overs, 20 runs after 2 overs gives
	/// required 30 / 18 = 1.67 and current 20 / 12 = 1.67. Before the first over is complete,
	/// current runs are divided by 6. The bowler difficulty is then set from these two values.
	/// </summary>
	void CalculateRunRates() {
		float newTarget_Runs = GameConstants.targetRuns - GetRuns ();
		float newTarget_Over = GameConstants.targetOvers - GetOvers ();
		Debug.Log ("New Target Runs: " + newTarget_Runs + " New Target Overs: " + newTarget_Over);
		requiredRunRate = newTarget_Runs / ( newTarget_Over * 6 );

		float currentPerformance = GetRuns ();
		float currentOvers = GetOvers ();

		if (GetOvers () > 0) {
			currentRunRate = currentPerformance / ( currentOvers * 6 );
		} else {
			currentRunRate = currentPerformance / 6;
		}

		InGameBowlingDifficulty.CalculateBowlerDifficulty (currentRunRate, requiredRunRate);
	}

	public void SetOvers( int over ) {
		Debug.Log ("Overs: " + over);
		overs = over;
	}

	public int GetOvers() {
		return overs;
	}

	/// <summary>
	/// Static copy of GetOvers for callers without an instance.
	/// </summary>
	public static int GetTotalOvers() {
		return overs;
	}

	static void SetWicketsLost( int w ) {
		wickets = w;
		// Lowers the remaining wicket count by one on every call, whatever value w holds.
		MatchManagerScript.totalWicketsAvailable--;
	}

	public static int GetWicketsLost() {
		return wickets;
	}

	public static int GetRuns() {
		return runs;
	}

	/// <summary>
	/// Only resets the streak counters that this value breaks and starts DisplayRuns; the score
	/// itself changes a second later.
	/// </summary>
	public void SetRuns( int run ) {

		if( run != 4 ) {
			counter_Three4s = 0;
		}

		if( run != 6 ) {
			counter_Three6s = 0;
		}

		StartCoroutine (DisplayRuns(run));

	}

	/// <summary>
	/// After one second, unless a moving extra was hit, adds the runs, publishes the ball's runs
	/// and the total to MatchManagerScript and completes the ball. It then shows "N Runs" for 1.5
	/// seconds. When an extra was hit, nothing is added and playBall is not called from here.
	/// </summary>
	IEnumerator DisplayRuns( int run ) {
		yield return new WaitForSeconds (1f);
		if( Extras.movingExtraHit == false ) {
			runs += run;
			MatchManagerScript.runsScoredWithCurrentBall = run;
			MatchManagerScript.totalRunsOnBoard = runs;

			Debug.Log ("SET RUNS");
			matchManager.playBall ();

			runsDisplay.text = run.ToString () + " Runs";
			// While paused the text is still updated but stays hidden.
			if(GameConstants.isPaused == false) {
				runsDisplay.gameObject.SetActive (true);
			}
			yield return new WaitForSeconds (1.5f);
			runsDisplay.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Shows a status message only; the score is untouched.
	/// </summary>
	public IEnumerator DisplayRuns( string status ) {
		runsDisplay.text = status;
		if(GameConstants.isPaused == false) {
			runsDisplay.gameObject.SetActive (true);
		}
		yield return new WaitForSeconds (1.5f);
		runsDisplay.gameObject.SetActive (false);
	}

	/// <summary>
	/// Shown even while paused, then hands control to the lose screen.
	/// </summary>
	public IEnumerator DisplayLose( string status ) {
		runsDisplay.text = status;
		runsDisplay.gameObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		runsDisplay.gameObject.SetActive (false);
		loseManager.Lose ("Lose");
	}


	/// <summary>
	/// A wide adds one run with the same bookkeeping as a scored ball, after a 1.5 second delay.
	/// </summary>
	public IEnumerator DisplayWide() {
		yield return new WaitForSeconds (1.5f);
		runsDisplay.text = "Wide";
		runs++;
		MatchManagerScript.runsScoredWithCurrentBall = 1;
		MatchManagerScript.totalRunsOnBoard = runs;
		matchManager.playBall ();
		runsDisplay.gameObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		runsDisplay.gameObject.SetActive (false);
	}

	/// <summary>
	/// Same as DisplayWide, with the "No Ball" text.
	/// </summary>
	public IEnumerator DisplayNo() {
		yield return new WaitForSeconds (1.5f);
		runsDisplay.text = "No Ball";
		runs++;
		MatchManagerScript.runsScoredWithCurrentBall = 1;
		MatchManagerScript.totalRunsOnBoard = runs;
		matchManager.playBall ();
		runsDisplay.gameObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		runsDisplay.gameObject.SetActive (false);
	}

	/// <summary>
	/// Counts 3, 2, 1, Play with the pause button disabled. WaitForSeconds uses scaled time, so at
	/// timeScale 0.9 each step lasts about 1.11 real seconds.
	/// </summary>
	public IEnumerator DisplayUnpause() {
		if ( runsDisplay.gameObject.activeSelf == true) {
			runsDisplay.gameObject.SetActive (false);
		}
		pauseButton.enabled = false;
		pauseScript.pauseScreen.SetActive (false);
		Time.timeScale = 0.9f;
		timerDisplay.text = "3";
		timerDisplay.gameObject.SetActive(true);
		yield return new WaitForSeconds (1);
		timerDisplay.text = "2";
		yield return new WaitForSeconds (1);
		timerDisplay.text = "1";
		yield return new WaitForSeconds (1);
		timerDisplay.text = "Play";
		yield return new WaitForSeconds (1);
		timerDisplay.gameObject.SetActive(false);
		pauseButton.enabled = true;

		// A non-zero bowler Action means a delivery was under way when the game was paused, so the
		// ball count goes back by one. totalBallsAvailable is raised in ArcadeMode1, tournament
		// and GullyKaRaja modes and lowered in all other modes.
		if (oppTeam.currentBowler.bowlerAnimator.GetInteger ("Action") != 0) {
			SetBallsInOver (GetBallsInOver () - 1);
			if (GameConstants.currentMode == ModesEnum.ArcadeMode1 || GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
				MatchManagerScript.totalBallsAvailable++;
			} else {
				MatchManagerScript.totalBallsAvailable--;
			}
		}


		// isPaused is cleared only after the countdown, so run messages started during it stay
		// hidden.
		GameConstants.isPaused = false;
	
		StartBowling (1.5f);
	}

	public void ShowExtrasHitEffect( string coins, Color clr ) {
		// Sets the striker's Action back to 0 before showing the coin text.
		playingBatsman.batsmanAnimator.SetInteger ("Action", 0);
		StartCoroutine (DisplayExtrasHitCoins (coins, clr));
	}

	IEnumerator DisplayExtrasHitCoins( string CoinEffect, Color col ) {
		extrasHitCoinsDisplay_Text.text = CoinEffect + "\nCoins";
		extrasHitCoinsDisplay_Text.color = col;
		extrasHitCoinsDisplay_Text.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.85f);
		extrasHitCoinsDisplay_Text.gameObject.SetActive (false);
	}

	public static void SetBallsInOver( int balls ) {
		Debug.Log ("Balls: " + balls);
		ballsInOver = balls;
	}

	/// <summary>
	/// A negative stored count is read as 0. Example: DisplayUnpause at ball 0 stores -1, and this
	/// returns 0.
	/// </summary>
	public static int GetBallsInOver() {
		if( ballsInOver >= 0 ) {
			return ballsInOver;
		}
		return 0;
	}

	/// <summary>
	/// "Centre" picks index 0 or 1, "Left" 2 to 7 and any other string 8 to 13. The loop repeats
	/// until the pick differs from the last one, then shows that extra and schedules
	/// StopMovingExtras. Example: last pick 0 with "Centre" repeats until 1 comes up.
	/// </summary>
	public void SetMovingExtras( string dir ) {

		bool setnew = false;
		
		while( setnew == false ) {

			int num;
			
			if( dir == "Centre" ) {
				num = Random.Range (0, 2);
			} else if( dir == "Left" ) {
				num = Random.Range(2,8);
			} else {
				num = Random.Range(8,14);
			}

			if (num != CurrentMovingExtraNumber) {
				CurrentMovingExtraNumber = num;
				setnew = true;
				ExtraElements [num].gameObject.SetActive (true);
				currentMovingExtra = ExtraElements [num];
				
				StartCoroutine (StopMovingExtras ());
			}
		}
	}

	/// <summary>
	/// After 13 seconds, hides each of the first 14 extras that was not hit; every SetMovingExtras
	/// call schedules its own run.
	/// </summary>
	IEnumerator StopMovingExtras() {
		yield return new WaitForSeconds (13);
		for (int i = 0; i < 14; i++) {
			if( ExtraElements[i].extraElementHit == false ) {
				ExtraElements [i].gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Hides every stump set and shows only the one whose index equals the enum value, so that
	/// value must be below Stumps.Length.
	/// </summary>
	void SetStumps( StumpVariations stump ) {

		for( int i = 0; i < Stumps.Length; i++ ) {
			Stumps[i].SetActive( false );
		}

		Stumps[ (int)stump ].SetActive( true );
	}

}
