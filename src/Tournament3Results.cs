/*
 * Advances the third tournament by one match result. A string message sets win or loss, then
 * simulateResults updates the qualifier table, moves the shared stage through Semis and Finals,
 * and stores semi-final and final opponents in PlayerPrefs. State is shared through static
 * MatchConstants counters, Tournament3Script.currentStage and PlayerPrefs keys. Tournament3Script
 * seeds those keys at a new game, and Tournament3UIScript reads them to redraw. Standings are
 * rebuilt from the stored arrays after each qualifier match, then sorted and saved as display
 * arrays. After the fourteenth match the top four decide the semi-final pairings.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;

public class Tournament3Results : MonoBehaviour {

	/// <summary>
	/// Looked up from the same GameObject on each simulateResults call, so that component must sit
	/// beside this one.
	/// </summary>
	private Tour3OpponentResultsScript tour3opponentresultsscript;
	/// <summary>
	/// Rebuilt from scratch on each updatePointsTable call; after the 14th qualifier match, its
	/// ranked order is what arrangeTeamsForSemis reads.
	/// </summary>
	private List<TeamDetails> opponentTeamsList = new List<TeamDetails> ();
	private string[] tempTeams = new string[7];
	/// <summary>
	/// Eight slots, seven opponents plus the player, in ranked order, saved as parallel name and
	/// point arrays.
	/// </summary>
	private string[] updatedTeams = new string[8];
	private string[] updatedPoints = new string[8];
	TeamDetails teamDetails;
	/// <summary>
	/// Result of the latest match; both the points table and the semi-final step read it.
	/// </summary>
	private bool isWin;
	private int tempOpponentNumber;

	void OnEnable() 
	{
		Messenger.AddListener<string> (MessengerTerms.CALCULATE_TOURNAMENT_3_RESULTS, calculateResultHandler);
		Messenger.MarkAsPermanent (MessengerTerms.CALCULATE_TOURNAMENT_3_RESULTS);
	}
	
	void OnDisable() 
	{
		Messenger.RemoveListener<string> (MessengerTerms.CALCULATE_TOURNAMENT_3_RESULTS, calculateResultHandler);
	}

	/// <summary>
	/// Any argument other than exactly "Win" counts as a loss.
	/// </summary>
	void calculateResultHandler (string arg1) {
		if (arg1 == "Win") {
			isWin = true;
		} else {
			isWin = false;
		}
		simulateResults (); 
		
	}

	/// <summary>
	/// Must run once per finished match. The steps are ordered so one call can fall through several
	/// stages. If the player finished top four, the 14th qualifier result resets the counters and
	/// switches to Semis. In the same call it then bumps the match number to 1 and draws the final
	/// opponent. The next call brings the number to 2, which is handled as the semi-final result.
	/// </summary>
	public void simulateResults ()
	{
		tour3opponentresultsscript = this.GetComponent<Tour3OpponentResultsScript>();
		if (Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Qualifier)
		{
			tour3opponentresultsscript.round1Tournament3Results();
			// Counters are incremented before the table update because updatePointsTable uses the
			// new match number to find this match's opponent.
			MatchConstants.tournament3OpponentMatchNumber++;
			MatchConstants.tournament3MatchNumber++;
			updatePointsTable ();
		}
		
		if (MatchConstants.tournament3MatchNumber == 14 && Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Qualifier
		    && MatchConstants.hasQualifiedForTournament3Semis)
		{
			Debug.Log ("INSIDE SEMIS TOURNAMENT 3");
			
			MatchConstants.tournament3MatchNumber = 0;
			// This reset comes after updatePointsTable has saved the final qualifier table, so the
			// displayed standings keep their totals.
			PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS, 0);
			MatchConstants.tournament3CurrentRound = 2;
			Tournament3Script.currentStage = Tournament3Script.Tournament3CurrentStage.Semis;

		}
		
		if (Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Semis)
		{
			MatchConstants.tournament3OpponentMatchNumber = 14;
			MatchConstants.tournament3MatchNumber++;
			if (MatchConstants.tournament3MatchNumber == 1) {
				setupSemis();
			}
		}
		// On a loss the stage stays Semis and only the finals flag drops, which the UI reads as a
		// knock-out.
		if (MatchConstants.tournament3MatchNumber == 2 && Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Semis )
		{
			if (isWin)
			{
				MatchConstants.tournament3MatchNumber = 0;
				MatchConstants.tournament3CurrentRound = 3;
				MatchConstants.tournament3OpponentMatchNumber = 15;
				Tournament3Script.currentStage = Tournament3Script.Tournament3CurrentStage.Finals;
				MatchConstants.hasQualifiedForTournament3Finals = true;
			} else
			{
				MatchConstants.hasQualifiedForTournament3Finals = false;
			}

			Debug.Log ("FINALS");
		}
	}

	/// <summary>
	/// Rebuilds the standings for the match just played. The opponent index comes from the match
	/// number because each of the seven teams is met twice. Match 3 gives index 2, and match 10
	/// gives 10 - 7 = 3, which is index 2 again. A win adds 3 to the player's stored points. A loss
	/// adds 3 to that opponent, in both the list and the stored array.
	/// </summary>
	void updatePointsTable()
	{
		int teamnumber =0;
		opponentTeamsList.Clear ();

		for (int i = 0; i < 7; i++)
		{
			// Reads both stored arrays on every pass; each needs at least seven entries or the
			// index throws.
			teamDetails = new TeamDetails (PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS) [i], MatchConstants.tournament3MatchNumber,
				                               PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS) [i]);
			opponentTeamsList.Add (teamDetails);
		}

		
		tempOpponentNumber = MatchConstants.tournament3MatchNumber;
		if (MatchConstants.tournament3MatchNumber > 7) {
						tempOpponentNumber = MatchConstants.tournament3MatchNumber - 7;
				}
		if (isWin) {
						Debug.Log ("INSIDE WIN" + (tempOpponentNumber - 1));
						opponentTeamsList [tempOpponentNumber - 1].TeamPoints = opponentTeamsList [tempOpponentNumber - 1].TeamPoints;
						PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS, PlayerPrefs.GetInt (PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS) + 3);
				} else {
						Debug.Log ("INSIDE LOSE" + (tempOpponentNumber - 1));
						opponentTeamsList [tempOpponentNumber - 1].TeamPoints = opponentTeamsList [tempOpponentNumber - 1].TeamPoints + 3;
						int[] opponentPoints = PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS);
						opponentPoints [tempOpponentNumber - 1] += 3;
						PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS, opponentPoints);
						PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS));			
				}
		// The player row is appended last, with points read after this match's update, giving
		// eight rows.
		teamDetails = new TeamDetails (PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM),
		                               MatchConstants.tournament3MatchNumber, PlayerPrefs.GetInt (PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS));
		opponentTeamsList.Add (teamDetails);

		// Ties in points are broken by name in ascending order, so two teams on 6 points sort
		// alphabetically. This order sets both the saved table and the semi-final seeding.
		opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints).ThenBy(p => p.TeamName).ToList();
		for (int j = 0; j < 8; j++) {
			Debug.Log ("UPDATE" + opponentTeamsList [j].TeamName);	
			updatedTeams[j] = opponentTeamsList [j].TeamName;
			updatedPoints[j] = opponentTeamsList [j].TeamPoints.ToString();
		}
		
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_TEAMS, updatedTeams);
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_POINTS, updatedPoints);

		
		// Only after the 14th match. The player qualifies if their team name matches one of the
		// first four ranked rows; the match is by name only.
		if (MatchConstants.tournament3MatchNumber == 14)
		{
			MatchConstants.hasQualifiedForTournament3Semis = false;
			for (int i = 0; i <= 3; i++)
			{
				if (opponentTeamsList [i].TeamName == PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM))
				{
					teamnumber = i;
					MatchConstants.hasQualifiedForTournament3Semis = true;
					arrangeTeamsForSemis (teamnumber);
				}
				else
				{
					Debug.Log ("TOURNAMENT 1 RESULT OUT" + MatchConstants.hasQualifiedForTournament1Semis);
					if (!(MatchConstants.hasQualifiedForTournament3Semis))
					{
						MatchConstants.hasQualifiedForTournament3Semis = false;
						Debug.Log ("TOURNAMENT 1 RESULT");
					}
				}
			}
		}
	}

	/// <summary>
	/// Pairs rank 1 with rank 4 and rank 2 with rank 3 (indices 0-3). The player's opponent goes to
	/// the first key, and the other semi-final's two teams go to the second and third keys. For
	/// example, a player at index 2 meets index 1 while index 0 plays index 3.
	/// </summary>
	void arrangeTeamsForSemis (int playerteamnumber)
	{
		if (playerteamnumber == 0) {
			PlayerPrefs.SetString ("Tournament3 SemiFinal Opponent", opponentTeamsList [3].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 2 Opponent", opponentTeamsList [1].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 3 Opponent", opponentTeamsList [2].TeamName);
		}
		if (playerteamnumber == 1) {
			PlayerPrefs.SetString ("Tournament3 SemiFinal Opponent", opponentTeamsList [2].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 2 Opponent", opponentTeamsList [0].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 3 Opponent", opponentTeamsList [3].TeamName);
		}
		if (playerteamnumber == 2) {
			PlayerPrefs.SetString ("Tournament3 SemiFinal Opponent", opponentTeamsList [1].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 2 Opponent", opponentTeamsList [0].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 3 Opponent", opponentTeamsList [3].TeamName);
		}
		if (playerteamnumber == 3) {
			PlayerPrefs.SetString ("Tournament3 SemiFinal Opponent", opponentTeamsList [0].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 2 Opponent", opponentTeamsList [1].TeamName);
			PlayerPrefs.SetString ("Tournament3 SemiFinal 3 Opponent", opponentTeamsList [2].TeamName);
		}
	}
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so x is 0 or 1. Either team from the
	/// other semi-final becomes the final opponent with equal chance.
	/// </summary>
	void setupSemis()
	{
		int x = UnityEngine.Random.Range (0, 2);
		if (x == 0) {
			PlayerPrefs.SetString ("Tournament3 Final Opponent", PlayerPrefs.GetString ("Tournament3 SemiFinal 2 Opponent"));
				} else {
			PlayerPrefs.SetString ("Tournament3 Final Opponent", PlayerPrefs.GetString ("Tournament3 SemiFinal 3 Opponent"));
				}
	}
}
