/*
 * Simulates the computer teams' matches in tournament 1 by picking random winners and adding 3
 * points to each winner in integer arrays stored in PlayerPrefs. Each results method switches on
 * tournament1MatchNumber to choose that round's fixtures. Group A and group B have cases 0–6, and
 * the super six has cases 0–4. Each declare method reads the stored array, credits the winner,
 * writes the array back and returns the winner's index. Any match number outside the listed cases
 * simulates nothing.
 */
using UnityEngine;

public class OpponentResultsScript : MonoBehaviour {

	public void grpAtournament1Results()
	{
		Debug.Log("Match Played" + GameConstants.matchesPlayed);
		
		// In round n, team n is left out of the three fixtures. For example, case 3 pairs (0,5),
		// (4,2) and (1,6) and skips team 3.
		switch(MatchConstants.tournament1MatchNumber)
		{
		case 0:
			declareTournament1Round1Winner(1, 2, "A");
			declareTournament1Round1Winner(3, 4, "A");
			declareTournament1Round1Winner(5, 6, "A");
			break;

		case 1:
			declareTournament1Round1Winner(0, 2, "A");
			declareTournament1Round1Winner(3, 5, "A");
			declareTournament1Round1Winner(4, 6, "A");
			break;

		case 2:
			declareTournament1Round1Winner(0, 1, "A");
			declareTournament1Round1Winner(3, 6, "A");
			declareTournament1Round1Winner(4, 5, "A");
			break;

		case 3:
			declareTournament1Round1Winner(0, 5, "A");
			declareTournament1Round1Winner(4, 2, "A");
			declareTournament1Round1Winner(1, 6, "A");
			break;

		case 4:
			declareTournament1Round1Winner(0, 6, "A");
			declareTournament1Round1Winner(1, 3, "A");
			declareTournament1Round1Winner(2, 5, "A");
			break;

		case 5:
			declareTournament1Round1Winner(0, 3, "A");
			declareTournament1Round1Winner(1, 4, "A");
			declareTournament1Round1Winner(2, 6, "A");
			break;

		case 6:
			declareTournament1Round1Winner(0, 4, "A");
			declareTournament1Round1Winner(1, 5, "A");
			declareTournament1Round1Winner(2, 3, "A");
			break;
		}
	}

	public void grpBtournament1Results()
	{
		// Each round pairs team n with team 7, plus the same three pairings as group A's round n,
		// so all eight indices from 0 to 7 play every round.
		switch(MatchConstants.tournament1MatchNumber)
		{
		case 0:
			declareTournament1Round1Winner(0, 7, "B");
			declareTournament1Round1Winner(1, 2, "B");
			declareTournament1Round1Winner(3, 4, "B");
			declareTournament1Round1Winner(5, 6, "B");
			break;
			
		case 1:
			declareTournament1Round1Winner(1, 7, "B");
			declareTournament1Round1Winner(0, 2, "B");
			declareTournament1Round1Winner(3, 5, "B");
			declareTournament1Round1Winner(4, 6, "B");
			break;
			
		case 2:
			declareTournament1Round1Winner(2, 7, "B");
			declareTournament1Round1Winner(0, 1, "B");
			declareTournament1Round1Winner(3, 6, "B");
			declareTournament1Round1Winner(4, 5, "B");
			break;
			
		case 3:
			declareTournament1Round1Winner(3, 7, "B");
			declareTournament1Round1Winner(0, 5, "B");
			declareTournament1Round1Winner(1, 6, "B");
			declareTournament1Round1Winner(4, 2, "B");
			break;
			
		case 4:
			declareTournament1Round1Winner(4, 7, "B");
			declareTournament1Round1Winner(0, 6, "B");
			declareTournament1Round1Winner(1, 3, "B");
			declareTournament1Round1Winner(2, 5, "B");
			break;
			
		case 5:
			declareTournament1Round1Winner(5, 7, "B");
			declareTournament1Round1Winner(0, 3, "B");
			declareTournament1Round1Winner(1, 4, "B");
			declareTournament1Round1Winner(2, 6, "B");
			break;
			
		case 6:
			declareTournament1Round1Winner(6, 7, "B");
			declareTournament1Round1Winner(0, 4, "B");
			declareTournament1Round1Winner(1, 5, "B");
			declareTournament1Round1Winner(2, 3, "B");
			break;
		}
	}

	public void tournament1SuperSixResults()
	{
		// As in group A, round n leaves out team n. For example, case 2 plays (0,4) and (1,3) and
		// skips team 2.
		switch(MatchConstants.tournament1MatchNumber)
		{
		case 0:
			declareWinnerSuperSixMatches(1, 2);
			declareWinnerSuperSixMatches(3, 4);
			break;

		case 1:
			declareWinnerSuperSixMatches(0, 3);
			declareWinnerSuperSixMatches(2, 4);
			break;

		case 2:
			declareWinnerSuperSixMatches(0, 4);
			declareWinnerSuperSixMatches(1, 3);
			break;

		case 3:
			declareWinnerSuperSixMatches(0, 2);
			declareWinnerSuperSixMatches(1, 4);
			break;

		case 4:
			declareWinnerSuperSixMatches(0, 1);
			declareWinnerSuperSixMatches(2, 3);
			break;
		}
	}

	public int declareWinnerSuperSixMatches(int team1, int team2)
	{
		int[] teamNumbers = {team1, team2};
		// Both indices must fall within the stored array's length, or the indexing below throws.
		int[] points = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS);

		// The integer overload of Random.Range excludes its maximum, so this returns 0 or 1.
		// Either side then has an even chance of winning.
		int randomWinnerIndex = Random.Range(0, 2);

		points[teamNumbers[randomWinnerIndex]] = points[teamNumbers[randomWinnerIndex]] + 3;
		
		if(randomWinnerIndex == 0)
		{
			// The loser's entry is assigned to itself, so its points stay unchanged.
			points[teamNumbers[1]] = points[teamNumbers[1]];
		}
		else
		{
			points[teamNumbers[0]] = points[teamNumbers[0]];
		}
		
		PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS, points);

		return teamNumbers[randomWinnerIndex];
	}

	/// <summary>
	/// Worked example: with points [0,3,0,…] and the fixture (1,2), a random index of 1 makes team
	/// 2 the winner. Its entry becomes 3, and the method returns 2. The grp argument chooses which
	/// group's array is read and written back; any value other than "A" uses group B.
	/// </summary>
	public int declareTournament1Round1Winner(int team1, int team2, string grp)
	{
		int[] teamNumbers = {team1, team2};

		int[] points;

		if(grp == "A")
		{
			// The saved array sets the length.
			points = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS);	
		}
		else
		{
			points = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS);	
		}

		int randomWinnerIndex = Random.Range(0, 2);

		points[teamNumbers[randomWinnerIndex]] = points[teamNumbers[randomWinnerIndex]] + 3;

		if(randomWinnerIndex == 0)
		{
			points[teamNumbers[1]] = points[teamNumbers[1]];
		}
		else
		{
			points[teamNumbers[0]] = points[teamNumbers[0]];
		}


		if(grp == "A")
		{
			PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS, points);
		}
		else
		{
			PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS, points);
		}

		return teamNumbers[randomWinnerIndex];
	}
}
