/*
 * Button handlers for the tournament new/continue popup and the Gully reset popup. Each one hides
 * the popup first, then broadcasts the choice. The tournament choices carry the current cup name
 * to TournamentModeUIHandler.continueNewHandler.
 */
using UnityEngine;

public class TournamentNewContinueHandler : MonoBehaviour {

	public void continueTapped ()
	{
		Messenger.Broadcast<string,int> (MessengerTerms.SHOW_POPUP, "hide", -1);
		// UtilsScript.currentTournamentName supplies the cup name that continueNewHandler matches.
		Messenger.Broadcast<string,string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT,"continue",UtilsScript.currentTournamentName());
	}

	public void newGameTapped ()
	{
		Messenger.Broadcast<string,int> (MessengerTerms.SHOW_POPUP, "hide", -1);
		Messenger.Broadcast<string,string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT,"newgame",UtilsScript.currentTournamentName());
	}

	public void yesGullyModeTapped ()
	{
		Messenger.Broadcast<string,int> (MessengerTerms.SHOW_POPUP, "hide", -1);
		Messenger.Broadcast<string>(MessengerTerms.RESET_GULLY, "reset");
	}

	public void noGullyModeTapped ()
	{
		Messenger.Broadcast<string,int> (MessengerTerms.SHOW_POPUP, "hide", -1);
		Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"GullyKaRaja");
	}
}
