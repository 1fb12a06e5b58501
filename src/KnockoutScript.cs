/*
 * Shows the knocked-out screen when a KNOCKED_OUT message arrives, hides the tournament screens
 * and the mode selector, and logs an analytics event. The listener is added in OnEnable and
 * removed in OnDisable. homeButtonHandler clears the progress of whichever of the three tournament
 * cups is current and loads the menu scene.
 */
using UnityEngine;

public class KnockoutScript : MonoBehaviour 
{
	public GameObject knockedOutParent;

	void OnEnable()
	{
		Messenger.AddListener<string, string>(MessengerTerms.KNOCKED_OUT, knockedOutHandler);
		Messenger.MarkAsPermanent(MessengerTerms.KNOCKED_OUT);
	}

	void OnDisable()
	{
		Messenger.RemoveListener<string, string>(MessengerTerms.KNOCKED_OUT, knockedOutHandler);
	}

	/// <summary>
	/// Both string arguments are ignored.
	/// </summary>
	void knockedOutHandler(string arg1, string arg2)
	{
		knockedOutParent.SetActive(true);
		Messenger.Broadcast<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS, string.Empty);
		Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");

		gaKnockoutHandler();
	}

	/// <summary>
	/// Only the current cup's status and match number are zeroed; the other cups keep their
	/// progress. currentScreen is a static set before the load, so the menu scene can read it after
	/// loading.
	/// </summary>
	public void homeButtonHandler()
	{
		if( GameConstants.currentMode == ModesEnum.TournamentCup1)
		{
			MatchConstants.tournament1CurrentStatus = 0;
			MatchConstants.tournament1MatchNumber = 0;
		}

		if( GameConstants.currentMode == ModesEnum.TournamentCup2)
		{
			MatchConstants.tournament2CurrentStatus = 0;
			MatchConstants.tournament2MatchNumber = 0;
		}

		if( GameConstants.currentMode == ModesEnum.TournamentCup3)
		{
			MatchConstants.tournament3CurrentStatus = 0;
			MatchConstants.tournament3MatchNumber = 0;
		}

		BackBtnHandler.currentScreen = ScreensEnum.SelectModeScreen;

		Application.LoadLevel("MenuScene");
	}

	/// <summary>
	/// The category depends on the cup and the team type. The label is the opponent match number
	/// plus one, so a value of 2 logs "3". The value is always 1, and modes other than the three
	/// cups log nothing.
	/// </summary>
	void gaKnockoutHandler()
	{
		if( GameConstants.currentMode == ModesEnum.TournamentCup1)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("MKL5 - KnockOut ", "MKL5 - MatchNumber", (MatchConstants.tournament1OpponentMatchNumber +1).ToString (), 1L);
			}
			
			else
			{
				GAHelper.LogEvent ("MKL6 - KnockOut ", "MKL6 - MatchNumber", (MatchConstants.tournament1OpponentMatchNumber +1).ToString (), 1L);
			}
		}
		
		else if( GameConstants.currentMode == ModesEnum.TournamentCup2)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("BKA5 - KnockOut ", "BKA5 - MatchNumber", (MatchConstants.tournament2OpponentMatchNumber +1).ToString (), 1L);
			}
			
			else
			{
				GAHelper.LogEvent ("BKA6 - KnockOut ", "BKA6 - MatchNumber", (MatchConstants.tournament2OpponentMatchNumber +1).ToString (), 1L);
			}
		}
		
		else if( GameConstants.currentMode == ModesEnum.TournamentCup3)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("DKG5 - KnockOut ", "DKG5 - MatchNumber", (MatchConstants.tournament3OpponentMatchNumber +1).ToString (), 1L);
			}
			
			else
			{
				GAHelper.LogEvent ("DKG6 - KnockOut ", "DKG6 - MatchNumber", (MatchConstants.tournament3OpponentMatchNumber +1).ToString (), 1L);
			}
		}
	}
}
