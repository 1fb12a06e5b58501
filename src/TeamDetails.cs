/*
 * Holds one team's name, match count and points. The constructor sets all three through properties
 * that just read and write their backing fields, with no checks.
 */
using UnityEngine;


public class TeamDetails 
{
	string teamName;
	int teamMatches;
	int teamPoints;

	public TeamDetails(string name, int matches, int points)
	{
		TeamName = name;
		TeamMatches = matches;
		TeamPoints = points;

	}

	public string TeamName
	{
		get
		{
			return teamName;
		}
		
		set
		{
			teamName = value;
		}
	}


	public int TeamMatches
	{
		get
		{
			return teamMatches;
		}
		
		set
		{
			teamMatches = value;
		}
	}

	public int TeamPoints
	{
		get
		{
			return teamPoints;
		}

		set
		{
			teamPoints = value;
		}
	}
}
