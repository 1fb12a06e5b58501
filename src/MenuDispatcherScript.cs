using UnityEngine;

/// <summary>
/// Runs once when the scene starts. It reopens the mode screen the player left, using the screen
/// and mode saved before the match, after the cup's results of that match are calculated.
/// </summary>
public class MenuDispatcherScript : MonoBehaviour
{

		//Class for dispatching events accourding to back button pressed on previous menu screens

		void Start ()
		{
				dispatchEvents ();
		}

		void dispatchEvents ()
		{
				Debug.Log ("CURRENT SCREEN" + BackBtnHandler.currentScreen + " " + GameConstants.currentMode);
				if (BackBtnHandler.currentScreen == ScreensEnum.TournamentMainScreen) {

						if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
								Messenger.Broadcast<string> (MessengerTerms.CALCULATE_TOURNAMENT_1_RESULTS, MatchConstants.isCurrentMatchWin ? "Win" : "Lose");
								Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "tournament1screen");
						} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
								// Only tournament 2 checks the result. A loss broadcasts
								// KNOCKED_OUT instead of reopening its screen.
								if (MatchConstants.isCurrentMatchWin) {
										Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "tournament2screen");
								} else {
										// The second argument is the literal text "null", not a
										// null reference.
										Messenger.Broadcast<string,string> (MessengerTerms.KNOCKED_OUT, "tournament2", "null");
								}

						} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
								Messenger.Broadcast<string> (MessengerTerms.CALCULATE_TOURNAMENT_3_RESULTS, MatchConstants.isCurrentMatchWin ? "Win" : "Lose");
								Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "tournament3screen");
						}

				} else if (BackBtnHandler.currentScreen == ScreensEnum.GullyKaRajaMainScreen) {

						if (GameConstants.currentMode == ModesEnum.Gully1) {
								Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "gully1screen");
						} else if (GameConstants.currentMode == ModesEnum.Gully2) {
								Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "gully2screen");
						} else if (GameConstants.currentMode == ModesEnum.Gully3) {
								Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "gully3screen");
						}

				}
		}
}
