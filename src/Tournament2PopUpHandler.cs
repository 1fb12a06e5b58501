/*
 * Fills the second tournament's match popup each time it opens: the player's team, the opponent
 * for the current match number, and a target line whose ball count depends on the team type.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tournament2PopUpHandler : MonoBehaviour {
	public Text playerTeamPopText, opponentTeamPopText, targetPopText;

	void OnEnable ()
	{
		playerTeamPopText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		// The opponent is read from the stored team array at the current match number.
		opponentTeamPopText.text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT2_TEAMS) [MatchConstants.tournament2MatchNumber];
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
			// Team type 1 plays 30 balls and any other type plays 36, matching the 5 and 6 overs
			// used in TournamentMatchUIScript.
			targetPopText.text = "Target - Score " + OpponentTargetManager.OPPONENT_TARGET + " runs in 30 balls";
		} else {
			targetPopText.text = "Target - Score " + OpponentTargetManager.OPPONENT_TARGET + " runs in 36 balls";
		}
	}
}
