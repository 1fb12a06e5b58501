/*
 * Static store for the current match's parameters, written by TournamentScript.playGame before a
 * scene loads. Each property reads and writes its private static field with no checks, so values
 * persist until the next assignment.
 */
using UnityEngine;

public class TournamentSettings{
	
	private static int _runs;
	private static int totalRuns;
	private static int totalBalls;
	private static int totalOvers;
	private static int totalWickets;
	private static int _opponentTarget;
	
	public static int opponentTarget
	{
		set{_opponentTarget = value;}
		get{return _opponentTarget;}
	}
	
	public static int runsScoredWithCurrentBall
	{
		set{_runs = value;}
		get{return _runs;}
	}
	
	public static int totalRunsOnBoard
	{
		set{totalRuns = value ;}
		get{return totalRuns;}
	}
	
	public static int totalBallsAvailable
	{
		set{totalBalls = value;}
		get{return totalBalls;}
	}
	
	public static int totalOversAvailable
	{
		set{totalOvers = value;}
		get{return totalOvers;}
	}
	
	public static int totalWicketsAvailable
	{
		set{totalWickets = value;}
		get{return totalWickets;}
	}
}
