/*
 * Routes the tournament menu between three cups, team-type selection and the tournament screens. A
 * cup loader checks the lock for cups 2 and 3. A fresh cup, status 0, then goes to profile and
 * team-type selection, while a started cup shows a new/continue popup. That popup's answer returns
 * through CONTINUE_NEW_GAME_TOURNAMENT to continueNewHandler. Picking a team type or continuing
 * ends in selectedTournament, which shows the cup screen and broadcasts whether it is new or
 * continued. The cup in play is tracked in the shared GameConstants mode fields.
 */
using UnityEngine;

public class TournamentModeUIHandler : MonoBehaviour {
	public GameObject teamTypeSelectionScreen, tournament1Screen, tournament2Screen, tournament3Screen,tournamentScreens, profileScreen;


	void OnEnable()
	{
		Messenger.AddListener<string>(MessengerTerms.LOAD_THE_CHOSEN_MODE, loadThisTournament);
		Messenger.MarkAsPermanent(MessengerTerms.LOAD_THE_CHOSEN_MODE);

		Messenger.AddListener<string>(MessengerTerms.SHOW_TEAMTYPESELECTION_TOURNAMENT, showTeamTypeSelection);
		Messenger.MarkAsPermanent(MessengerTerms.SHOW_TEAMTYPESELECTION_TOURNAMENT);

		Messenger.AddListener<string,string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT, continueNewHandler);
		Messenger.MarkAsPermanent(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT);

		Messenger.AddListener<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS, hideAllScreens);
		Messenger.MarkAsPermanent(MessengerTerms.HIDE_TOURNAMENT_SCREENS);
	}

	void OnDisable()
	{
		Messenger.RemoveListener<string>(MessengerTerms.LOAD_THE_CHOSEN_MODE, loadThisTournament);
		Messenger.RemoveListener<string>(MessengerTerms.SHOW_TEAMTYPESELECTION_TOURNAMENT, showTeamTypeSelection);
		Messenger.RemoveListener<string,string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT, continueNewHandler);
		Messenger.RemoveListener<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS, hideAllScreens);
	}

	/// <summary>
	/// arg1 is "continue" or "newgame" and arg2 a cup name such as "tournament2".
	/// </summary>
	public void continueNewHandler (string arg1, string arg2)
	{
		Debug.Log("SELECTED TOURNAMENT STATUS" + arg1 + arg2);
		if (arg1 == "continue") {
			Debug.Log("SELECTED TOURNAMENT STATUS" + arg1 + arg2);
			// arg2 is a cup name, never "New", so selectedTournament takes its Continue branch for
			// the cup in GameConstants.currentMode.
			selectedTournament (arg2);
		} else if (arg1 == "newgame") {
			if (arg2 == "tournament1") {
				// Resetting the status to 0 before loading makes the loader take the fresh path to
				// team-type selection instead of showing the popup again.
				MatchConstants.tournament1CurrentStatus = 0;
				tournament1Load();
			} else if (arg2 == "tournament2") {
				MatchConstants.tournament2CurrentStatus = 0;
				tournament2Load();
			} else if (arg2 == "tournament3") {
				MatchConstants.tournament3CurrentStatus = 0;
				tournament3Load();
			}
		}
	}

	private void showTeamTypeSelection (string arg1)
	{
		teamTypeSelectionScreen.SetActive(true);
	}

	/// <summary>
	/// Acts only in tournament mode. It expects "tournament1screen", "tournament2screen" or
	/// "tournament3screen"; any other name shows only the parent container.
	/// </summary>
	public void loadThisTournament (string tournament)
	{
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Hide");
			hideAllScreens();
			Messenger.Broadcast<string>(MessengerTerms.SET_PLAYERS, "Continue");
			tournamentScreens.SetActive(true);
			if(tournament == "tournament1screen") {
				tournament1Screen.SetActive(true);
				// The cup screen is activated before its table update is broadcast.
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_1_TABLE, string.Empty);
			} else if(tournament == "tournament2screen") {
				tournament2Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_2_TABLE, string.Empty);		
			} else if(tournament == "tournament3screen") {
				tournament3Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_3_TABLE, string.Empty);	
			}				
		}
	}

	public void showProfileScreen ()
	{
		// Shows the profile screen only while the shared flag says it has not been shown; this
		// method never sets the flag.
		if (!GameConstants.profileScreenShown) {
			Messenger.Broadcast<ScreensEnum>("bottomButtons",ScreensEnum.PlayerNameScreen);
			profileScreen.SetActive(true);
		}
	}

	/// <summary>
	/// Unlike cups 2 and 3, cup 1 has no lock check.
	/// </summary>
	public void tournament1Load()
	{
		GameConstants.currentMode = ModesEnum.TournamentCup1;
		GameConstants.currentParentMode = GameConstants.GameModes.TournamentMode;
		Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Hide");
		// Status 0 means no cup in progress; selectedTournament sets it to 1 when a new cup
		// starts.
		if (MatchConstants.tournament1CurrentStatus == 0) {
			showProfileScreen();			
			BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
			teamTypeSelectionScreen.SetActive(true);
		}
		else 
		{
			// The TournamentNewContinueHandler buttons answer this popup.
			Messenger.Broadcast<string,int>(MessengerTerms.SHOW_POPUP,"tournament1newcontinue",2);
			Messenger.Broadcast<ScreensEnum>("bottomButtons",ScreensEnum.TournamentModeSreen);
		}
	}
	
	public void tournament2Load()
	{
		// The stored string must equal "unlocked"; a missing key reads as empty and shows the
		// unlock popup.
		if (PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT2_LOCK_STATUS) == "unlocked") {
			GameConstants.currentMode = ModesEnum.TournamentCup2;
			GameConstants.currentParentMode = GameConstants.GameModes.TournamentMode;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Hide");
			if (MatchConstants.tournament2CurrentStatus == 0) {
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
				showProfileScreen();
				teamTypeSelectionScreen.SetActive(true);
			}
			else
			{
				Messenger.Broadcast<string,int>(MessengerTerms.SHOW_POPUP,"tournament2newcontinue",2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons",ScreensEnum.TournamentModeSreen);
			}
		} else {
			Messenger.Broadcast<string,int>(MessengerTerms.SHOW_POPUP, "tournament2unlock",3);
		}
	}
	
	public void tournament3Load()
	{
		if (PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT3_LOCK_STATUS) == "unlocked") {
			GameConstants.currentMode = ModesEnum.TournamentCup3;
			GameConstants.currentParentMode = GameConstants.GameModes.TournamentMode;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Hide");
			if (MatchConstants.tournament3CurrentStatus == 0) {    	
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
				showProfileScreen();	  
				teamTypeSelectionScreen.SetActive(true);
			}
			else
			{
				Messenger.Broadcast<string,int>(MessengerTerms.SHOW_POPUP,"tournament3newcontinue",2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons",ScreensEnum.TournamentModeSreen);
			}
		} else {
			Messenger.Broadcast<string,int>(MessengerTerms.SHOW_POPUP, "tournament3unlock",3);
		}
	}
	/// <summary>
	/// Does nothing outside tournament mode. It records type 1 for the current cup and clears that
	/// cup's umpire-hired flag before starting the cup as new.
	/// </summary>
	public void teamType1Selected()
	{
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
			if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
				MatchConstants.tournament1TeamType = 1;
				ContactUmpireConstants.isUmpireHiredForTournament1 = false;
			}
			if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
				MatchConstants.tournament2TeamType = 1;
				ContactUmpireConstants.isUmpireHiredForTournament2 = false;
			}
			if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
				MatchConstants.tournament3TeamType = 1;
				ContactUmpireConstants.isUmpireHiredForTournament3 = false;
			}
			selectedTournament ("New");
		}
	}
	
	/// <summary>
	/// Same as teamType1Selected but records team type 2.
	/// </summary>
	public void teamType2Selected()
	{
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
			if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
				MatchConstants.tournament1TeamType = 2;
				ContactUmpireConstants.isUmpireHiredForTournament1 = false;
			}
			if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
				MatchConstants.tournament2TeamType = 2;
				ContactUmpireConstants.isUmpireHiredForTournament2 = false;
			}
			if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
				MatchConstants.tournament3TeamType = 2;
				ContactUmpireConstants.isUmpireHiredForTournament3 = false;
			}
			selectedTournament ("New");
		}
	}
	
	/// <summary>
	/// Sets the back-button targets, hides every screen, then shows the parent container and the
	/// current cup's screen. Only the exact string "New" starts a new cup; any other value
	/// continues it.
	/// </summary>
	public void selectedTournament(string status)
	{
		Debug.Log("STATUS SELECTED:");
		BackBtnHandler.currentScreen = ScreensEnum.TournamentMainScreen;
		BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
		hideAllScreens();
		tournamentScreens.SetActive(true);
		// "New" is sent here even when the cup is being continued.
		Messenger.Broadcast<string>(MessengerTerms.SET_PLAYERS, "New");
		if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
			tournament1Screen.SetActive(true);
			if (status == "New") {
				// Marking the cup started makes the next load show the new/continue popup.
				MatchConstants.tournament1CurrentStatus = 1;
				Messenger.Broadcast<string>(MessengerTerms.SELECTED_TOURNAMENT1_STATUS, "New");
			}
			else
			{
				Messenger.Broadcast<string>(MessengerTerms.SELECTED_TOURNAMENT1_STATUS, "Continue");
			}
		} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
			tournament2Screen.SetActive(true);
			if (status == "New") {
				MatchConstants.tournament2CurrentStatus = 1;
				Messenger.Broadcast<string>(MessengerTerms.SELECTED_TOURNAMENT2_STATUS, "New");
			}
			else
			{
				Messenger.Broadcast<string>(MessengerTerms.SELECTED_TOURNAMENT2_STATUS, "Continue");
			}
		} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
			tournament3Screen.SetActive(true);
			if (status == "New") {
				MatchConstants.tournament3CurrentStatus = 1;
				Messenger.Broadcast<string>(MessengerTerms.SELECTED_TOURNAMENT3_STATUS, "New");
			}
			else
			{
				Messenger.Broadcast<string>(MessengerTerms.SELECTED_TOURNAMENT3_STATUS, "Continue");
			}
		}
	}
	
	/// <summary>
	/// Takes an unused string so it can also serve as the HIDE_TOURNAMENT_SCREENS listener. The
	/// profile screen is not hidden here.
	/// </summary>
	public void hideAllScreens (string s="")
	{
		teamTypeSelectionScreen.SetActive(false);
		tournamentScreens.SetActive(false);
		tournament1Screen.SetActive(false);
		tournament2Screen.SetActive(false);
		tournament3Screen.SetActive(false);
	}
	
	/// <summary>
	/// Logs an analytics tap for cups 1 to 3; other values log nothing.
	/// </summary>
	public void tournamentLoadforGA (int tournament)
	{
		if(tournament == 1) {
			GAHelper.LogEvent("Select Mai Ka Laal Cup","Tapped");
		} else if(tournament == 2) {
			GAHelper.LogEvent("Select Baap ka Aashirwad Cup","Tapped");
		} else if(tournament ==3) {
			GAHelper.LogEvent("Select Dushman Ki Gully Cup","Tapped");
		}
	}
}
