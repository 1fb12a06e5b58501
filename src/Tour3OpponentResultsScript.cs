/*
 * Simulates tournament 3 round-one matches among the computer teams by choosing random winners and
 * adding 3 points to each winner in an integer array stored in PlayerPrefs. The switch on
 * tournament3MatchNumber covers cases 0–13. Cases 7–13 repeat the fixtures of cases 0–6, so the
 * seven-round schedule is played twice. The declare method reads the array, credits the winner,
 * writes it back, logs both teams and returns the winner's index.
 */
using UnityEngine;

public class Tour3OpponentResultsScript : MonoBehaviour {

	public void round1Tournament3Results()
	{
		Debug.Log("Match Played" + GameConstants.matchesPlayed);
		
		// Round n leaves out team n mod 7. For example, match number 9 plays (0,1), (3,6) and
		// (4,5) and skips team 2, the same fixtures as case 2. Numbers above 13 simulate nothing.
		switch(MatchConstants.tournament3MatchNumber)
		{
		case 0:
			declareTournament3Round1Winner(1, 2);
			declareTournament3Round1Winner(3, 4);
			declareTournament3Round1Winner(5, 6);
			break;
			
		case 1:
			declareTournament3Round1Winner(0, 2);
			declareTournament3Round1Winner(3, 5);
			declareTournament3Round1Winner(4, 6);
			break;
			
		case 2:
			declareTournament3Round1Winner(0, 1);
			declareTournament3Round1Winner(3, 6);
			declareTournament3Round1Winner(4, 5);
			break;
			
		case 3:
			declareTournament3Round1Winner(0, 5);
			declareTournament3Round1Winner(4, 2);
			declareTournament3Round1Winner(1, 6);
			break;
			
		case 4:
			declareTournament3Round1Winner(0, 6);
			declareTournament3Round1Winner(1, 3);
			declareTournament3Round1Winner(2, 5);
			break;
			
		case 5:
			declareTournament3Round1Winner(0, 3);
			declareTournament3Round1Winner(1, 4);
			declareTournament3Round1Winner(2, 6);
			break;
			
		case 6:
			declareTournament3Round1Winner(0, 4);
			declareTournament3Round1Winner(1, 5);
			declareTournament3Round1Winner(2, 3);
			break;
			
		case 7:
			declareTournament3Round1Winner(1, 2);
			declareTournament3Round1Winner(3, 4);
			declareTournament3Round1Winner(5, 6);
			break;
			
		case 8:
			declareTournament3Round1Winner(0, 2);
			declareTournament3Round1Winner(3, 5);
			declareTournament3Round1Winner(4, 6);
			break;
			
		case 9:
			declareTournament3Round1Winner(0, 1);
			declareTournament3Round1Winner(3, 6);
			declareTournament3Round1Winner(4, 5);
			break;
			
		case 10:
			declareTournament3Round1Winner(0, 5);
			declareTournament3Round1Winner(4, 2);
			declareTournament3Round1Winner(1, 6);
			break;
			
		case 11:
			declareTournament3Round1Winner(0, 6);
			declareTournament3Round1Winner(1, 3);
			declareTournament3Round1Winner(2, 5);
			break;
			
		case 12:
			declareTournament3Round1Winner(0, 3);
			declareTournament3Round1Winner(1, 4);
			declareTournament3Round1Winner(2, 6);
			break;
			
		case 13:
			declareTournament3Round1Winner(0, 4);
			declareTournament3Round1Winner(1, 5);
			declareTournament3Round1Winner(2, 3);
			break;
		}
	}

	
	public int declareTournament3Round1Winner(int team1, int team2)
	{
		int[] teamNumbers = {team1, team2};
		
		int[] points = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS);	
		
		// The result is 0 or 1, because the integer maximum is excluded.
		int randomWinnerIndex = Random.Range(0, 2);
		
		points[teamNumbers[randomWinnerIndex]] = points[teamNumbers[randomWinnerIndex]] + 3;
		
		if(randomWinnerIndex == 0)
		{
			// The loser keeps its points; the entry is simply assigned to itself.
			points[teamNumbers[1]] = points[teamNumbers[1]];
		}
		else
		{
			points[teamNumbers[0]] = points[teamNumbers[0]];
		}
		
		PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS, points);

		// The names and points are read back from PlayerPrefs after the write, so the log shows
		// the totals after this match. team1 and team2 must also be valid indices into the stored
		// team-name array.
		Debug.Log ("TEAM AND POINTS - 1" +  PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT3_TEAMS)[team1] + " " + 
		          PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS)[team1] 
		           + " 2 - " + PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT3_TEAMS)[team2] + " " +
		          PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS)[team2]);
		
		return teamNumbers[randomWinnerIndex];
	}
}
