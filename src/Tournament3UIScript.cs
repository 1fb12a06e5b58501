/*
 * Drives the third tournament's screen from stored state. A status message either starts a new
 * run, showing the qualifier panel and a table in seeding order, or resumes one by mapping the
 * saved round back to Tournament3Script.currentStage. The table-update message then picks a view
 * by stage: qualifier standings, a semi-final view or a final view. If the matching qualification
 * flag is false, it broadcasts a knock-out instead. Every view reads the ranked name and point
 * arrays saved by the results code, plus opponent names stored under PlayerPrefs string keys.
 */
using UnityEngine;
using UnityEngine.UI;


public class Tournament3UIScript : MonoBehaviour {

	public GameObject qualifierParent;
	public GameObject semisParent;
	public GameObject finalsParent;
	public GameObject nextmatchParents;
	public Text nextMatchPlayerTeamText;
	public Text nextMatchOpponentTeamText;
	public Text qualifierText;
	public Text targetScoreText;

	/// <summary>
	/// Eight rows, one per team including the player, lined up with the eight saved ranked entries.
	/// </summary>
	public Text[] round1TeamText = new Text[8];
	public Text[] round1TeamMatches = new Text[8];
	public Text[] round1TeamPoints = new Text[8];

	public Text semisMatch1Text;
	public Text semisMatch2Text;
	public Text finalsTeam1Text;
	public Text finalsTeam2Text;

	private int tempOpponentNumber;

	void OnEnable() 
	{
		Messenger.AddListener<string> (MessengerTerms.SELECTED_TOURNAMENT3_STATUS, tournamentStartHandler);
		Messenger.AddListener<string> (MessengerTerms.UPDATE_TOURNAMENT_3_TABLE, updatePointsTable);
		Messenger.MarkAsPermanent (MessengerTerms.UPDATE_TOURNAMENT_3_TABLE);
		Messenger.MarkAsPermanent (MessengerTerms.SELECTED_TOURNAMENT3_STATUS);
	}
	
	void OnDisable() 
	{
		Messenger.RemoveListener<string> (MessengerTerms.UPDATE_TOURNAMENT_3_TABLE, updatePointsTable);
		Messenger.RemoveListener<string> (MessengerTerms.SELECTED_TOURNAMENT3_STATUS, tournamentStartHandler);
	}

	/// <summary>
	/// Any argument other than "New" is treated as resuming a saved run.
	/// </summary>
	void tournamentStartHandler (string arg1) {
		
		Debug.Log ("TOURNAMENT UI");
		if (arg1 == "New") {
			startSetup ();
			getGullyTeams ();
		} else {
			loadGame ();
		}
	}

	/// <summary>
	/// Team type 1 or 2 picks the match format; other values leave the current type unchanged. A
	/// round outside 1-3 leaves the stage as it was.
	/// </summary>
	void loadGame()
	{
		
		if (MatchConstants.tournament3TeamType == 1) {
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
				} else if (MatchConstants.tournament3TeamType == 2) {
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
				}
		OpponentTargetManager.getOpponentScore();
		switch (MatchConstants.tournament3CurrentRound) {
		
		case 1:
			Tournament3Script.currentStage = Tournament3Script.Tournament3CurrentStage.Qualifier;
			break;
		case 2:
			Tournament3Script.currentStage = Tournament3Script.Tournament3CurrentStage.Semis;
			break;
		case 3:
			Tournament3Script.currentStage = Tournament3Script.Tournament3CurrentStage.Finals;
			break;
				}
		updatePointsTable ("Load");
	}

	void startSetup()
	{
		qualifierParent.SetActive (true);
		nextmatchParents.SetActive (true);
		semisParent.SetActive (false);
		finalsParent.SetActive (false);
	}

	void getGullyTeams ()
	{
		populateTable ();
	}

	/// <summary>
	/// Before any result, row 0 is the player and rows 1-7 follow the stored team order; the match
	/// count and points texts are left untouched. The next opponent is the entry at the current
	/// match number, 0 here, so the first stored team.
	/// </summary>
	private void populateTable ()
	{
		OpponentTargetManager.getOpponentScore();
		round1TeamText [0].text = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		for (int i = 0; i < 7; i++) {
			round1TeamText [i + 1].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS) [i];
		}
		targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET;
		nextMatchPlayerTeamText.text = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		nextMatchOpponentTeamText.text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS) [MatchConstants.tournament3MatchNumber];
	}

	/// <summary>
	/// Called by the update message and on load. A knock-out shows as the stage staying put with
	/// its flag cleared. A player outside the top four after 14 matches stays in Qualifier with the
	/// semis flag false. A semi-final loser stays in Semis with the finals flag false.
	/// </summary>
	public void updatePointsTable(string arg)
	{
		OpponentTargetManager.getOpponentScore();
		if (Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Qualifier)
		{
			if (!(MatchConstants.hasQualifiedForTournament3Semis)) {
				Messenger.Broadcast<string, string> (MessengerTerms.KNOCKED_OUT, "Tournament3", "Qualifier");			
			} else {
				updateQualifierPointsTable ();
			}
		}
		else if (Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Semis)
		{
			if (!(MatchConstants.hasQualifiedForTournament3Finals)) {
				Messenger.Broadcast<string, string> (MessengerTerms.KNOCKED_OUT, "Tournament3", "SemiFinals");			
			} else {
				updateSemisScreen();
			}
		}
		else if (Tournament3Script.currentStage == Tournament3Script.Tournament3CurrentStage.Finals)
		{
			updateFinalsScreen();
		}
	}

	void updateQualifierPointsTable()
	{
		// Match number 0 means no result yet, so the unranked seeding table is shown.
		if (MatchConstants.tournament3MatchNumber == 0) {
			populateTable ();
		} else {

			// Finds the next opponent's 0-based index from matches played. After 4 matches it is
			// index 4; after 7 it wraps to 0; after 12 it is 12 - 7 = 5, for the second meeting.
			tempOpponentNumber = MatchConstants.tournament3MatchNumber;
			
			if (MatchConstants.tournament3MatchNumber > 6) {
				tempOpponentNumber = MatchConstants.tournament3MatchNumber - 7;
			}
			targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET;
			nextMatchPlayerTeamText.text = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM);
			nextMatchOpponentTeamText.text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS) [tempOpponentNumber];
			
			// The heading switches once more than seven matches are on the board.
			if (MatchConstants.tournament3MatchNumber > 7) {
				qualifierText.text = "Qualifier 2 - Group Stage";
			} else {
				qualifierText.text = "Qualifier 1 - Group Stage";
			}
			for (int i = 0; i < 8; i++) {
				round1TeamText [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_TEAMS) [i];
				// Every row shows the player's match count, since all teams are given the same
				// number of matches.
				round1TeamMatches [i].text = MatchConstants.tournament3MatchNumber.ToString ();				
				round1TeamPoints [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_POINTS) [i];
			}
		}
	}

	/// <summary>
	/// Reuses the qualifier panel rather than the semis panel. It keeps the final qualifier
	/// standings with a fixed 14 matches and greys rows 4-7, the teams ranked below the top four.
	/// </summary>
	void updateSemisScreen()
	{
		nextmatchParents.SetActive (true);
		semisParent.SetActive (false);
		qualifierParent.SetActive (true);
		finalsParent.SetActive (false);
		targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET;
		nextMatchPlayerTeamText.text = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		nextMatchOpponentTeamText.text = PlayerPrefs.GetString ("Tournament3 SemiFinal Opponent");
		
		qualifierText.text = "Semi Finals";
		for (int i = 0; i < 8; i++) {
			round1TeamText [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_TEAMS) [i];
			round1TeamMatches [i].text = "14";				
			round1TeamPoints [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_POINTS) [i];
		}

		for (int i = 4; i < 8; i++) {
			round1TeamText [i].color = Color.gray;
			round1TeamMatches [i].color = Color.gray;				
			round1TeamPoints [i].color = Color.gray;
		}		
	}

	/// <summary>
	/// Shows the final opponent in white and the player in yellow, which wins over white; all other
	/// rows are grey. The last loop then greys rows 4-7 regardless, so only top-four rows can keep
	/// a highlight.
	/// </summary>
	void updateFinalsScreen()
	{
		nextmatchParents.SetActive (true);
		semisParent.SetActive (false);
		qualifierParent.SetActive (true);
		finalsParent.SetActive (false);
		targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET;
		nextMatchPlayerTeamText.text = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		nextMatchOpponentTeamText.text = PlayerPrefs.GetString ("Tournament3 Final Opponent");

		qualifierText.text = "Finals";
		for (int i = 0; i < 8; i++) {
			round1TeamText [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_TEAMS) [i];
			round1TeamMatches [i].text = "14";				
			round1TeamPoints [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_POINTS) [i];
			if(PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_UPDATED_TEAMS) [i] == PlayerPrefs.GetString ("Tournament3 Final Opponent")) {
				round1TeamText [i].color = Color.white;
				round1TeamMatches [i].color = Color.white;
				round1TeamPoints [i].color = Color.white;
			}
			else{
				round1TeamText [i].color = Color.gray;
				round1TeamMatches [i].color = Color.gray;
				round1TeamPoints [i].color = Color.gray;
			}
			if (round1TeamText [i].text == PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_TEAM)){
				round1TeamText [i].color = Color.yellow;
				round1TeamMatches [i].color = Color.yellow;
				round1TeamPoints [i].color = Color.yellow;
			}
		}

		for (int i = 4; i < 8; i++) {
			round1TeamText [i].color = Color.gray;
			round1TeamMatches [i].color = Color.gray;				
			round1TeamPoints [i].color = Color.gray;
		}		
	}
		
}
