/*
 * Advances the first tournament by one match each time a calculate-results message arrives
 * carrying the player's outcome. simulateResults has the opponent script simulate the other
 * fixtures, bumps the shared MatchConstants counters and rebuilds that stage's standings in
 * PlayerPrefs. Once the counter reaches a stage's last match, it moves the stage from Qualifier to
 * SuperSix to Semis to Finals. The qualifier table decides the super six field, the super six
 * table at its fifth match picks the semifinal pairings, and the first semifinal call draws the
 * final opponent from the other semifinal. Every path ends by asking OpponentTargetManager for the
 * next opponent score.
 */
using System;  
using System.Collections.Generic; 
using System.Linq;
using UnityEngine;

public class Tournament1Results : MonoBehaviour {

	OpponentResultsScript opponentresultsscript;
	TeamDetails teamDetails;
	/// <summary>
	/// Set by the message handler just before simulateResults runs, then read by both table updates
	/// and the semifinal step; a direct call to simulateResults reuses whatever outcome was set
	/// last.
	/// </summary>
	bool isWin;

	string[] tempGrpATeams = new string[7];
	string[] tempGrpBTeams = new string[8];

	void OnEnable(){
		Messenger.AddListener<string> (MessengerTerms.CALCULATE_TOURNAMENT_1_RESULTS, calculateResultHandler);
		Messenger.MarkAsPermanent (MessengerTerms.CALCULATE_TOURNAMENT_1_RESULTS);
	}

	void OnDisable(){
		Messenger.RemoveListener<string> (MessengerTerms.CALCULATE_TOURNAMENT_1_RESULTS, calculateResultHandler);
	}

	void calculateResultHandler(string arg1){
		// Any argument other than exactly "Win", null included, is treated as a loss.
		if (arg1 == "Win") {
			isWin = true;
		} else {
			isWin = false;
		}
		simulateResults ();
	}

	public void simulateResults(){ 

		// Looked up on every call, so an OpponentResultsScript must sit on the same GameObject.
		opponentresultsscript = GetComponent<OpponentResultsScript> ();
		
	
			if (Tournament1Script.currentStage == Tournament1Script.Tournament1CurrentStage.Qualifier) {
	
				opponentresultsscript.grpAtournament1Results ();
				opponentresultsscript.grpBtournament1Results ();
				
				Debug.Log ("QUALIFIER OPPONENT INCREMENT");
				// Both counters move before the table update, so after qualifier match 1
				// tournament1MatchNumber is 1 and updatePointsTable scores the opponent at index
				// 0.
				MatchConstants.tournament1OpponentMatchNumber++;
				MatchConstants.tournament1MatchNumber++;
				updatePointsTable ();
			}

			// The Qualifier-to-SuperSix switch comes below this check, so the first super six
			// match is only simulated on the following call.
			if (Tournament1Script.currentStage == Tournament1Script.Tournament1CurrentStage.SuperSix) {
	
				opponentresultsscript.tournament1SuperSixResults ();

				Debug.Log ("SUPER SIX OPPONENT INCREMENT");
				MatchConstants.tournament1OpponentMatchNumber++;
				MatchConstants.tournament1MatchNumber++;
				updateSuperSixPointsTable ();
			}
			


				// Seven qualifier matches, one against each group A opponent. A super six list of
				// exactly five names means the player was in group A's top three and was left out
				// of that list, so the player goes through; with six names the flag is cleared and
				// the stage stays Qualifier.
				if (MatchConstants.tournament1MatchNumber == 7 && Tournament1Script.currentStage == Tournament1Script.Tournament1CurrentStage.Qualifier) {
		
					if (PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_TEAMS).Length == 5) {
						MatchConstants.tournament1MatchNumber = 0;
						PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, 0);
						MatchConstants.tournament1CurrentRound = 2;
						Tournament1Script.currentStage = Tournament1Script.Tournament1CurrentStage.SuperSix;
						MatchConstants.hasQualifiedForTournament1SuperSix = true;
	
					} else {
						MatchConstants.hasQualifiedForTournament1SuperSix = false;
					}
				}
			

	
		
		// Also needs the flag that updateSuperSixPointsTable sets at match 5; without it the stage
		// stays SuperSix.
		if (MatchConstants.tournament1MatchNumber == 5 && Tournament1Script.currentStage == Tournament1Script.Tournament1CurrentStage.SuperSix && MatchConstants.hasQualifiedForTournament1Semis) {
				Debug.Log ("SIMULATE RESULTS");
				
				MatchConstants.tournament1MatchNumber = 0;
				PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, 0);
				MatchConstants.tournament1CurrentRound = 3;
				Tournament1Script.currentStage = Tournament1Script.Tournament1CurrentStage.Semis;
				
		}
		
		// This also runs on the very call that switched into Semis, so the semi counter starts at
		// 1 immediately and the final opponent is drawn then, and only then.
		if (Tournament1Script.currentStage == Tournament1Script.Tournament1CurrentStage.Semis) {
			Debug.Log ("SEMIS OPPONENT INCREMENT");
			// Set to a fixed value rather than incremented, so the semifinal always uses opponent
			// target 12 and the final uses 13.
			MatchConstants.tournament1OpponentMatchNumber = 12;
			MatchConstants.tournament1MatchNumber++;
			if (MatchConstants.tournament1MatchNumber == 1) {
				setupSemis();
			}
			
		}
		
		
		// The counter first reaches 2 on the call after the switch into Semis, so isWin here is
		// the semifinal result: a win moves to Finals, and a loss only clears the finals flag.
		if (MatchConstants.tournament1MatchNumber == 2 && Tournament1Script.currentStage == Tournament1Script.Tournament1CurrentStage.Semis) {
			if (isWin) {
				
					MatchConstants.tournament1MatchNumber = 0;
					MatchConstants.tournament1CurrentRound = 4;
				MatchConstants.tournament1OpponentMatchNumber = 13;
					Tournament1Script.currentStage = Tournament1Script.Tournament1CurrentStage.Finals;
				MatchConstants.hasQualifiedForTournament1Finals = true;
				} else {
					
					MatchConstants.hasQualifiedForTournament1Finals = false;
					}
				
			}
		
		Debug.Log ("OPPONENT TARGET IN TOURNAMENT 1" + MatchConstants.tournament1OpponentMatchNumber);
		// Runs on every call, whatever the stage, after the counters and stage have been updated.
		OpponentTargetManager.getOpponentScore ();
		
		
	}


	/// <summary>
	/// Shared by both table builders; arrangeTeamsForSemis reads opponentTeamsList as it was left
	/// by the super six sort.
	/// </summary>
	List<TeamDetails> opponentTeamsList = new List<TeamDetails>();
	List<TeamDetails> opponent2TeamsList = new List<TeamDetails>();
	List<String> tempTeamList = new List<String> ();
	string[] updatedTeams = new string[8];
	string[] updatedPoints = new string[8];

	/// <summary>
	/// Scores one qualifier match, then rebuilds both group tables and the super six field from the
	/// saved points.
	/// </summary>
	private void updatePointsTable(){

		Debug.Log ("UPDATE POINTS TABLE" + MatchConstants.tournament1MatchNumber);

		opponentTeamsList.Clear ();
		opponent2TeamsList.Clear ();

		for (int i =0; i < 7; i++) {

			// Group A holds seven opponents; the player is added after scoring, which makes eight
			// rows.
			teamDetails = new TeamDetails(PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUPA_TEAMS)[i], MatchConstants.tournament1MatchNumber, PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS)[i]);
			opponentTeamsList.Add(teamDetails); 

		}	

		// The opponent just played sits at index tournament1MatchNumber - 1, so match 3 is against
		// group A team 2. A win adds 3 to the player's saved points. A loss adds 3 to that
		// opponent both in the list and in the saved array, so later calls start from the new
		// total.
		if (isWin) {
			
			Debug.Log("INSIDE WIN");
			opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints = opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints;

			PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, PlayerPrefs.GetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS) + 3);
			
		} else {

			Debug.Log("INSIDE LOSE");
			opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints = opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints + 3;
			int[] opponentPoints = PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS);
			opponentPoints [MatchConstants.tournament1MatchNumber - 1] += 3;
			PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS, opponentPoints);

			PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, PlayerPrefs.GetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS));
			
		}

		
		// ADD PLAYER TEAM HERE
		teamDetails = new TeamDetails(PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM), MatchConstants.tournament1MatchNumber, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS));
		// The player's row uses points that were already updated above.
		opponentTeamsList.Add(teamDetails); 
		
		
		//SORT THE TEAMS HERE	
		opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints)
			.ThenBy(p => p.TeamName).ToList();

			//CONVERT THE LIST INTO STRING AND INT ARRAYS HERE	
			for(int i =0; i < 8; i++){
		
			// Rows were sorted by points, highest first, with ties ordered by name ascending, so
			// two teams on 3 points named X and W come out as W then X.
			updatedTeams[i] = opponentTeamsList[i].TeamName;
			updatedPoints[i] = opponentTeamsList[i].TeamPoints.ToString();
		
		}
		
		// updatedTeams and updatedPoints are reused for group B below, so group A has to be saved
		// here first.
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUPA_UPDATED_TEAMS, updatedTeams);
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUP_A_UPDATED_POINTS, updatedPoints);

		for (int i =0; i < tempGrpBTeams.Length; i++) {
			
			// Group B has eight teams and no player; this method only reads its points and never
			// changes them.
			teamDetails = new TeamDetails(PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT1_GROUPB_TEAMS)[i], MatchConstants.tournament1MatchNumber, PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS)[i]);
			opponent2TeamsList.Add(teamDetails); 
			
		}

		
		//SORT THE TEAMS HERE	
		opponent2TeamsList = opponent2TeamsList.OrderByDescending(p => p.TeamPoints)
			.ThenBy(p => p.TeamName).ToList();
		
		//CONVERT THE LIST INTO STRING AND INT ARRAYS HERE	
		for(int i =0; i < 8; i++){
			
			updatedTeams[i] = opponent2TeamsList[i].TeamName;
			updatedPoints[i] = opponent2TeamsList[i].TeamPoints.ToString();
			
		}
		
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUPB_UPDATED_TEAMS, updatedTeams);
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUP_B_UPDATED_POINTS, updatedPoints);



		// The super six field takes the top three of each group and skips the player when the
		// player is in group A's top three. That gives five names if the player qualified and six
		// otherwise, and simulateResults tests for that count of five.
		tempTeamList.Clear ();
		//OPPONENT LIST 
		for (int i =0; i < 3; i++) {
			
			if(opponentTeamsList[i].TeamName != PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM)){
				tempTeamList.Add(opponentTeamsList[i].TeamName);
			
			}
			tempTeamList.Add(opponent2TeamsList[i].TeamName);
		}
		//NORMAL TEAM LIST AS IT HAS A SET POINT LIST
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_TEAMS, tempTeamList.ToArray ());

		// The updated-teams list puts the player first, ahead of the five or six opponents.
		tempTeamList.Insert (0, PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM));

		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_UPDATED_TEAMS, tempTeamList.ToArray ());


		// Copies the first six saved super six opponent points, which are zeros for a new game.
		for (int j=0; j < 6; j++) {
			
			superSixUpdatedPoints[j] = PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS) [j].ToString ();
			
		}
		
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_UPDATED_POINTS, superSixUpdatedPoints);
		
		
		
		

	
}
	string[] superSixUpdatedTeams = new string[6];
	string[] superSixUpdatedPoints = new string[6];

	/// <summary>
	/// Scores one super six match against the five qualified opponents and re-sorts the six-team
	/// table.
	/// </summary>
	private void updateSuperSixPointsTable(){

		int playerteamnumber = 0;

		opponentTeamsList.Clear ();


		for (int i =0; i < 5; i++) {
			
			// Only the first five saved names are read, matching the five-name list that is saved
			// when the player qualified.
			teamDetails = new TeamDetails(PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_TEAMS)[i], MatchConstants.tournament1MatchNumber, PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS)[i]);
			opponentTeamsList.Add(teamDetails); 
			
		}	


		// Scored the same way as the qualifier: match n is against opponent n - 1, a win gives the
		// player 3 points, and a loss gives that opponent 3 points in the saved array.
		if (isWin) {
			
			Debug.Log("INSIDE WIN");
			opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints = opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints;
			
			PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, PlayerPrefs.GetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS) + 3);
			
		} else {
			
			Debug.Log("INSIDE LOSE");
			opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints = opponentTeamsList [MatchConstants.tournament1MatchNumber - 1].TeamPoints + 3;
			int[] opponentPoints = PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS);
			opponentPoints [MatchConstants.tournament1MatchNumber - 1] += 3;
			PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS, opponentPoints);
			
			PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, PlayerPrefs.GetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS));
			
		}
		

		
		// ADD PLAYER TEAM
		teamDetails = new TeamDetails(PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM), MatchConstants.tournament1MatchNumber, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS));
		opponentTeamsList.Add(teamDetails); 
		
		//SORT THE TEAMS HERE	
		opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints)
			.ThenBy(p => p.TeamName).ToList();
		
		//CONVERT THE LIST INTO STRING AND INT ARRAYS HERE	
		for(int i =0; i < 6; i++){
			
			superSixUpdatedTeams[i] = opponentTeamsList[i].TeamName;
			superSixUpdatedPoints[i] = opponentTeamsList[i].TeamPoints.ToString();
			
		}
		
		

		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_UPDATED_TEAMS, superSixUpdatedTeams);
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_UPDATED_POINTS, superSixUpdatedPoints);
		
		
		// After the fifth super six match the top four go through. The flag is cleared first and
		// set only if the player's name is in positions 0 to 3, and that position picks the
		// pairing.
		if (MatchConstants.tournament1MatchNumber == 5) {
			MatchConstants.hasQualifiedForTournament1Semis = false;
			for (int i = 0; i <= 3; i++) {
				
				if (opponentTeamsList [i].TeamName == PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM)) {
					
					playerteamnumber = i;
					MatchConstants.hasQualifiedForTournament1Semis = true;
					arrangeTeamsForSemis (playerteamnumber);
					
				} else {
					Debug.Log ("TOURNAMENT 1 RESULT OUT" + MatchConstants.hasQualifiedForTournament1Semis);
					if (!MatchConstants.hasQualifiedForTournament1Semis) {
						MatchConstants.hasQualifiedForTournament1Semis = false;
						Debug.Log ("TOURNAMENT 1 RESULT");
					}
					
				}
				
			}
			
			
		}
		
		
		Debug.Log ("SEMI FINAL COUNT" + MatchConstants.tournament1MatchNumber);
}

	/// <summary>
	/// Pairs the top four as first against fourth and second against third. The first key holds the
	/// player's semifinal opponent and the other two hold the other semifinal. For example, a
	/// player in position 1 meets position 2, while positions 0 and 3 play each other.
	/// </summary>
	private void arrangeTeamsForSemis(int playerteamnumber){
		
		if (playerteamnumber == 0) {
			
			PlayerPrefs.SetString ("Tournament1 SemiFinal Opponent", opponentTeamsList[3].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);
			
		}
		
		if (playerteamnumber == 1) {
			
			PlayerPrefs.SetString ("Tournament1 SemiFinal Opponent", opponentTeamsList[2].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);
			
		}
		
		if (playerteamnumber == 2) {
			
			PlayerPrefs.SetString ("Tournament1 SemiFinal Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);
			
		}
		
		if (playerteamnumber == 3) {
			
			PlayerPrefs.SetString ("Tournament1 SemiFinal Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString ("Tournament1 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);
			
		}
		
		
	}

	private void setupSemis(){
		// Range with int arguments excludes its upper bound, so selectTeam is 0 or 1, and each
		// team of the other semifinal has an equal chance of becoming the final opponent.
		int selectTeam = UnityEngine.Random.Range (0, 2);
		if (selectTeam == 0) {
			PlayerPrefs.SetString ("Tournament1 Final Opponent", PlayerPrefs.GetString ("Tournament1 SemiFinal 2 Opponent"));
		} else {
			PlayerPrefs.SetString ("Tournament1 Final Opponent", PlayerPrefs.GetString ("Tournament1 SemiFinal 3 Opponent"));
		}

	}
	
}
