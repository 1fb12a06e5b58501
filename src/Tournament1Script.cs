/*
 * Starts or resumes the first tournament when the selected-status message arrives. "New" resets
 * the shared MatchConstants counters and flags, picks the two groups from the downloaded team list
 * and saves them with zeroed points. Any other value restores the team type and stage from the
 * saved round. Either way, the opponent score is requested afterwards.
 */
using System.Collections.Generic;
using UnityEngine; 


public class Tournament1Script : TournamentScript {

	TeamDetails teamDetails;

	public enum Tournament1CurrentStage { Qualifier, SuperSix, Semis, Finals };
	/// <summary>
	/// Static, so Tournament1Results reads and advances this same stage.
	/// </summary>
	public static Tournament1CurrentStage currentStage;

	string[] tempGrpATeams = new string[7];
	string[] tempGrpBTeams = new string[8];

	List<TeamDetails> grpATeamList = new List<TeamDetails>();
	List<TeamDetails> grpBTeamList = new List<TeamDetails>();

	/// <summary>
	/// Never filled in this class, so new games save these arrays with every point at zero.
	/// </summary>
	int[] opponentAPoints = new int[8];
	int[] opponentBPoints = new int[8];
	int[] opponentSuperSixPoints = new int[6];

	void OnEnable(){
		Messenger.AddListener<string> (MessengerTerms.SELECTED_TOURNAMENT1_STATUS, tournamentStartHandler);
		Messenger.MarkAsPermanent (MessengerTerms.SELECTED_TOURNAMENT1_STATUS);
	}

	void OnDisable(){
		Messenger.RemoveListener<string> (MessengerTerms.SELECTED_TOURNAMENT1_STATUS, tournamentStartHandler);
	}

	void tournamentStartHandler(string arg1){
		if (arg1 == "New") {
			newGameClicked ();
		} else {
			continueGame();
		}
		OpponentTargetManager.getOpponentScore();
	}
	


	public void newGameClicked() {


		GameConstants.matchesPlayed = 0;
		MatchConstants.tournament1MatchNumber = 0;
		MatchConstants.tournament1OpponentMatchNumber = 0;
		MatchConstants.tournament1CurrentRound = 1;
		// All qualification flags start true; the results script clears each one at the stage
		// where the player fails.
		MatchConstants.hasQualifiedForTournament1SuperSix = true;
		MatchConstants.hasQualifiedForTournament1Semis = true;
		MatchConstants.hasQualifiedForTournament1Finals = true;
		currentStage = Tournament1CurrentStage.Qualifier;
		
		loadTeams ();
		// Must run after loadTeams, because it saves the group arrays that loadTeams fills.
		setAllTournamentPlayerPrefs ();

	}

	/// <summary>
	/// Restores the team type and the stage from the saved cup, as the third cup does.
	/// </summary>
	private void continueGame() {
		if (MatchConstants.tournament1TeamType == 1) {
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
		} else if (MatchConstants.tournament1TeamType == 2) {
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
		}
		// Rounds 1 to 4 map onto the enum order, so round 3 gives index 2, which is Semis; any
		// other round leaves currentStage unchanged.
		if (MatchConstants.tournament1CurrentRound >= 1 && MatchConstants.tournament1CurrentRound <= 4) {
			currentStage = (Tournament1CurrentStage) (MatchConstants.tournament1CurrentRound - 1);
		}
	}

	private void loadTeams() {

		// Group A takes downloaded teams 0 to 6 and group B takes 10 to 17, so the downloaded list
		// needs at least 18 names; entries 7 to 9 are not used here.
		for (int i=0; i <7; i++) {
			tempGrpATeams [i] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.DOWNLOADED_TEAMS) [i];

		}

		for (int i=0; i <8; i++) {
			tempGrpBTeams [i] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.DOWNLOADED_TEAMS) [i + 10];
		}

		}

	private void setAllTournamentPlayerPrefs(){

		Debug.Log ("LOG TOURN PLAYER");
		
		PlayerPrefs.SetInt (PlayerPrefTerms.TOURNAMENT1_PLAYER_POINTS, 0);
		
		//GROUP A

		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUPA_TEAMS, tempGrpATeams);
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT1_GROUPB_TEAMS, tempGrpBTeams);
		PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS, opponentAPoints);
		PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS, opponentBPoints);

		PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS, opponentSuperSixPoints);
	
	}

}
