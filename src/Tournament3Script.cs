/*
 * Starts a fresh run of the third tournament when the status message carries "New". It resets the
 * static match counters and stage and sets both qualification flags true. It then takes seven team
 * names from the downloaded list and saves them, with zeroed opponent and player points, for the
 * results code to read.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tournament3Script : MonoBehaviour {

	public enum Tournament3CurrentStage {Qualifier, Semis, Finals};
	/// <summary>
	/// Static, so the results and UI scripts all see and change the same stage.
	/// </summary>
	public static Tournament3CurrentStage currentStage;

	private List<TeamDetails> grpTeamList = new List<TeamDetails>();
	private string [] tempTeams = new string[7];
	TeamDetails teamDetails;

	private int[] opponentPoints = {0, 0, 0, 0, 0, 0, 0, 0}; 

	void OnEnable() 
	{
		Messenger.AddListener<string> (MessengerTerms.SELECTED_TOURNAMENT3_STATUS, tournamentStartHandler);
		Messenger.MarkAsPermanent (MessengerTerms.SELECTED_TOURNAMENT3_STATUS);
	}
	
	void OnDisable() 
	{
		Messenger.RemoveListener<string> (MessengerTerms.SELECTED_TOURNAMENT3_STATUS, tournamentStartHandler);
	}

	void tournamentStartHandler (string arg1) {
		
		if (arg1 == "New") {
			newGameClicked();
		} 
		
	}

	public void newGameClicked ()
	{
		GameConstants.matchesPlayed = 0;
		MatchConstants.tournament3MatchNumber = 0;
		MatchConstants.tournament3OpponentMatchNumber = 0;
		MatchConstants.tournament3CurrentRound = 1;
		// Flags start true and are cleared only on elimination, so the UI shows no knock-out
		// before any result.
		MatchConstants.hasQualifiedForTournament3Semis = true;
		MatchConstants.hasQualifiedForTournament3Finals = true;
		currentStage = Tournament3CurrentStage.Qualifier;
		loadTeams ();
		setAllTournamentPlayerPrefs ();
	}
	void loadTeams()
	{
		for (int i = 0; i < 7; i++) {
			// Copies seven consecutive names from a fixed offset, so the downloaded array must
			// hold at least 37 entries.
			tempTeams [i] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.DOWNLOADED_TEAMS) [i+30];
		}
	}
	void setAllTournamentPlayerPrefs()
	{
		PlayerPrefs.SetInt(PlayerPrefTerms.TOURNAMENT3_PLAYER_POINTS, 0);
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS, tempTeams);
		PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS, opponentPoints);
	}
}
