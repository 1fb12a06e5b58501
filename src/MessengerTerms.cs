/*
 * Holds the message keys that senders and listeners pass to Messenger, so both sides name an event
 * through one shared field instead of typing a literal. Each value is the event name itself, and
 * the fields are grouped by the menu area that uses them.
 */
using UnityEngine;

/*
 * This class is useful to handle the messages centrally without typo errors
 */
public class MessengerTerms {
	//Generic
	public static string SHOW_TEAMTYPESELECTION_TOURNAMENT="show team type selection tournament";
	public static string SHOW_TEAMTYPESELECTION_GULLY="show team type selection gully";
	/// <summary>
	/// MenuDispatcherScript sends this with a screen name such as "gully1screen" to reopen a mode
	/// screen after a match.
	/// </summary>
	public static string LOAD_THE_CHOSEN_MODE="load the chosen mode";
	public static string SELECT_MODE_VISIBILITY = "select mode visibility";
	public static string SET_PLAYERS="set players";
	//Gully
	public static string SHOW_BETTING_SCREEN = "show betting screen";
	public static string SHOW_POPUP = "showpopup";
	public static string CONTINUE_NEW_GAME_TOURNAMENT="continue new game tournament";
	//Tournament
	public static string SELECTED_TOURNAMENT1_STATUS="selected tournament 1 status";
	public static string SELECTED_TOURNAMENT2_STATUS="selected tournament 2 status";
	public static string SELECTED_TOURNAMENT3_STATUS="selected tournament 3 status";
	/// <summary>
	/// Sent with "Win" or "Lose" taken from the current match result; tournament 2 has no results
	/// key and sends KNOCKED_OUT on a loss instead.
	/// </summary>
	public static string CALCULATE_TOURNAMENT_1_RESULTS="calculate tournament 1 results";
	public static string CALCULATE_TOURNAMENT_3_RESULTS="calculate tournament 3 results";
	public static string UPDATE_TOURNAMENT_1_TABLE="update tournament 1 table";
	public static string UPDATE_TOURNAMENT_2_TABLE="update tournament 2 table";
	public static string UPDATE_TOURNAMENT_3_TABLE="update tournament 3 table";
	//Gully
	public static string SELECTED_GULLY1_STATUS="selected gully 1 status";
	public static string SELECTED_GULLY2_STATUS="selected gully 2 status";
	public static string SELECTED_GULLY3_STATUS="selected gully 3 status";
	public static string UPDATE_GULLY1_STATUS="update gully 1 status";
	public static string UPDATE_GULLY2_STATUS="update gully 2 status";
	public static string UPDATE_GULLY3_STATUS="update gully 3 status";
	public static string RESET_GULLY="reset gully";
	//Lost in tournament 2
	public static string KNOCKED_OUT="knocked out";
	// Hide
	public static string  HIDE_TOURNAMENT_SCREENS = "hide tournament screens";
	public static string HIDE_GULLY_SCREENS = "hide gully screens";
	// Store
	public static string COIN_BALANCE = "coin balance";
	public static string REMATCH_BALANCE = "rematch balance";
	public static string BUY_BAT = "buy bat";
	public static string BUY_BALL = "buy ball";
	public static string BUY_STUMPS = "buy stumps";
	public static string REFRESH_STORE = "refresh store";
	public static string HIRE_UMPIRE_USED = "hire umpire used";
}
