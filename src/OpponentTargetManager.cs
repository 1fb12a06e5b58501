/*
 * Picks the opponent's run target for the current tournament or gully match from per-mode minimum
 * and maximum arrays stored in player prefs. The result lives in a shared static, which the
 * umpire-hire handler can later lower.
 */
using UnityEngine;

public class OpponentTargetManager : MonoBehaviour
{
		public static int OPPONENT_TARGET;

		public static int getOpponentScore ()
		{
				if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
						getTournamentScore ("Tournament 1", MatchConstants.tournament1OpponentMatchNumber);
				} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
						getTournamentScore ("Tournament 2", MatchConstants.tournament2OpponentMatchNumber);
				} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
						getTournamentScore ("Tournament 3", MatchConstants.tournament3OpponentMatchNumber);
				} else if (GameConstants.currentMode == ModesEnum.Gully1) {
						getTournamentScore ("Gully 1", MatchConstants.gully1OpponentMatchNumber);
				} else if (GameConstants.currentMode == ModesEnum.Gully2) {
						getTournamentScore ("Gully 2", MatchConstants.gully2OpponentMatchNumber);
				} else if (GameConstants.currentMode == ModesEnum.Gully3) {
						getTournamentScore ("Gully 3", MatchConstants.gully3OpponentMatchNumber);

				}       
				// For any other mode the previous target is returned unchanged, 0 before any pick.
				return OPPONENT_TARGET;
		}

		public static void getTournamentScore (string t_name, int match)
		{
				Debug.Log ("OPPONENT TARGET MATCH NUMBER" + match);
				int[] minTarget = PlayerPrefsX.GetIntArray (t_name + " Min Targets");
				int[] maxTarget = PlayerPrefsX.GetIntArray (t_name + " Max Targets");
				// The integer Random.Range excludes its upper bound, so bounds 40 and 60 give 40
				// to 59; match must be a valid index into both arrays.
				OPPONENT_TARGET = Random.Range (minTarget [match], maxTarget [match]);
		}

		public static void umpireHiredHandler ()
		{
				Debug.Log ("OPPPPONN" + OPPONENT_TARGET);
				// Lowers the target by a fifth, rounded up: 47 loses ceil(9.4) = 10, leaving 37.
				OPPONENT_TARGET -= Mathf.CeilToInt (OPPONENT_TARGET * 0.2f);
				Debug.Log ("OPPPPONN 222" + OPPONENT_TARGET);

		}
}
