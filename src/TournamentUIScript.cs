/*
 * Button handlers for the tournament menu: one opens the team-management screen and logs it, the
 * other broadcasts an umpire popup request.
 */
using UnityEngine;

public class TournamentUIScript : MonoBehaviour {
	
	public GameObject manageTeamScreen;
	
	public void showManageTeamScreen()
	{
		manageTeamScreen.SetActive(true);
		GAHelper.LogEvent ("Manage Team", "Mode", GameConstants.currentParentMode.ToString (), 1);
	}

	public void showUmpirePopup()
	{
		Messenger.Broadcast<string, int>(MessengerTerms.SHOW_POPUP, "umpire", 0);
	}
}
