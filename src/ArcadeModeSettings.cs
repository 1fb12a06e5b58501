/*
 * Static presets that reset the run counters and set ball, over and wicket limits on the inherited
 * tournament fields, then mark the game as arcade mode with a specific sub-mode.
 */
using UnityEngine;

public class ArcadeModeSettings : TournamentSettings {
	public static void arcadeMode1Settings(){
		runsScoredWithCurrentBall = 0;
		totalRunsOnBoard = 0;
		
		totalBallsAvailable = 30;
		totalOversAvailable = 5;
		totalWicketsAvailable = 5;

		GameConstants.currentParentMode = GameConstants.GameModes.ArcadeMode;
		GameConstants.currentMode = ModesEnum.ArcadeMode1;
	}

	public static void arcadeMode2Settings(){
		runsScoredWithCurrentBall = 0;
		totalRunsOnBoard = 0;
		
		totalBallsAvailable = -1;
		totalOversAvailable = 0;
		totalWicketsAvailable = 1;

		GameConstants.currentParentMode = GameConstants.GameModes.ArcadeMode;
		GameConstants.currentMode = ModesEnum.ArcadeMode2;
	}
}
