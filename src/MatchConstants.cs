/*
 * Holds match and tournament progress as static members. Most are properties backed by a
 * PlayerPrefs key spelled the same as the property. Each getter returns a default when its key is
 * absent, and each setter saves at once, so values survive restarts. The plain static fields hold
 * only the current session's match state, and getCurrentTournament turns the current parent mode
 * and mode in GameConstants into a short label.
 */
using UnityEngine;

public class MatchConstants : MonoBehaviour {

	/// <summary>
	/// Not saved; it starts true on each launch and is the only field here with an initializer.
	/// </summary>
	public static bool isMatchStarted=true;

	/// <summary>
	/// The key string, not the property name, is what gets stored; changing it leaves saved data
	/// under the old key, and reads then return the default 0.
	/// </summary>
	public static int gullykaRajaNotification	{
				
		get{ return PlayerPrefs.GetInt ("gullykaRajaNotification", 0); }
		
		set{
			PlayerPrefs.SetInt("gullykaRajaNotification",value);
			// Save writes preferences to disk on every assignment, so setting this every frame
			// also saves every frame.
			PlayerPrefs.Save();
		}
	}
		
	/// <summary>
	/// Team type for each of the three tournaments and three gully modes, one key each, 0 until
	/// set.
	/// </summary>
	public static int tournament1TeamType {
				
		get{ return PlayerPrefs.GetInt ("tournament1TeamType", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament1TeamType",value);
			PlayerPrefs.Save();
		}
	}
	
	
	public static int tournament2TeamType {
		
		get{ return PlayerPrefs.GetInt ("tournament2TeamType", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament2TeamType",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament3TeamType {
			
		get{ return PlayerPrefs.GetInt ("tournament3TeamType", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament3TeamType",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully1TeamType {
				
		get{ return PlayerPrefs.GetInt ("gully1TeamType", 0); }
		
		set{
			PlayerPrefs.SetInt("gully1TeamType",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully2TeamType {
				
		get{ return PlayerPrefs.GetInt ("gully2TeamType", 0); }
		
		set{
			PlayerPrefs.SetInt("gully2TeamType",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully3TeamType {
				
		get{ return PlayerPrefs.GetInt ("gully3TeamType", 0); }
		
		set{
			PlayerPrefs.SetInt("gully3TeamType",value);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Match number reached in each mode; 0 on a fresh install.
	/// </summary>
	public static int tournament1MatchNumber {
			
		get{ return PlayerPrefs.GetInt ("tournament1MatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament1MatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament2MatchNumber {
			
		get{ return PlayerPrefs.GetInt ("tournament2MatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament2MatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament3MatchNumber {
			
		get{ return PlayerPrefs.GetInt ("tournament3MatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament3MatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully1MatchNumber {
			
		get{ return PlayerPrefs.GetInt ("gully1MatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("gully1MatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully2MatchNumber {
			
		get{ return PlayerPrefs.GetInt ("gully2MatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("gully2MatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully3MatchNumber {
			
		get{ return PlayerPrefs.GetInt ("gully3MatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("gully3MatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Stored as a plain int with default 0; nothing here limits its range.
	/// </summary>
	public static int tournament1CurrentStatus {
			
		get{ return PlayerPrefs.GetInt ("tournament1CurrentStatus", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament1CurrentStatus",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament2CurrentStatus {
			
		get{ return PlayerPrefs.GetInt ("tournament2CurrentStatus", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament2CurrentStatus",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament3CurrentStatus {
			
		get{ return PlayerPrefs.GetInt ("tournament3CurrentStatus", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament3CurrentStatus",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully1CurrentStatus {
			
		get{ return PlayerPrefs.GetInt ("gully1CurrentStatus", 0); }
		
		set{
			PlayerPrefs.SetInt("gully1CurrentStatus",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully2CurrentStatus {
			
		get{ return PlayerPrefs.GetInt ("gully2CurrentStatus", 0); }
		
		set{
			PlayerPrefs.SetInt("gully2CurrentStatus",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully3CurrentStatus {
			
		get{ return PlayerPrefs.GetInt ("gully3CurrentStatus", 0); }
		
		set{
			PlayerPrefs.SetInt("gully3CurrentStatus",value);
			PlayerPrefs.Save();
		}
	}
	
	
	/// <summary>
	/// Round counters exist only for tournaments 1 and 3, matching the qualification flags below;
	/// tournament 2 has neither.
	/// </summary>
	public static int tournament1CurrentRound {
			
		get{ return PlayerPrefs.GetInt ("tournament1CurrentRound", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament1CurrentRound",value);
			PlayerPrefs.Save();
		}
	}

	public static int tournament3CurrentRound {
			
		get{ return PlayerPrefs.GetInt ("tournament3CurrentRound", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament3CurrentRound",value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// These qualification flags default to true, so an absent key reads as qualified until a false
	/// is saved.
	/// </summary>
	public static bool hasQualifiedForTournament1SuperSix{
				
		get{ return PlayerPrefsX.GetBool ("hasQualifiedForTournament1SuperSix", true); }
		
		set{
			PlayerPrefsX.SetBool("hasQualifiedForTournament1SuperSix",value);
			// PlayerPrefsX writes the bool, and PlayerPrefs.Save then flushes it in the same way
			// as the int setters.
			PlayerPrefs.Save();
		}
	}
	
	public static bool hasQualifiedForTournament1Semis{
			
		get{ return PlayerPrefsX.GetBool ("hasQualifiedForTournament1Semis", true); }
		
		set{
			PlayerPrefsX.SetBool("hasQualifiedForTournament1Semis",value);
			PlayerPrefs.Save();
		}
	}
	
	public static bool hasQualifiedForTournament1Finals{
				
		get{ return PlayerPrefsX.GetBool ("hasQualifiedForTournament1Finals", true); }
		
		set{
			PlayerPrefsX.SetBool("hasQualifiedForTournament1Finals",value);
			PlayerPrefs.Save();
		}
	}
	
	public static bool hasQualifiedForTournament3Semis{
				
		get{ return PlayerPrefsX.GetBool ("hasQualifiedForTournament3Semis", true); }
		
		set{
			PlayerPrefsX.SetBool("hasQualifiedForTournament3Semis",value);
			PlayerPrefs.Save();
		}
	}
	
	public static bool hasQualifiedForTournament3Finals{
				
		get{ return PlayerPrefsX.GetBool ("hasQualifiedForTournament3Finals", true); }
		
		set{
			PlayerPrefsX.SetBool("hasQualifiedForTournament3Finals",value);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// The gully win flags, by contrast, default to false until a win is saved.
	/// </summary>
	public static bool hasWonGully1{
		
		get{ return PlayerPrefsX.GetBool ("hasWonGully1", false); }
		
		set{
			PlayerPrefsX.SetBool("hasWonGully1",value);
			PlayerPrefs.Save();
		}
	}
	
	public static bool hasWonGully2{
		
		get{ return PlayerPrefsX.GetBool ("hasWonGully2", false); }
		
		set{
			PlayerPrefsX.SetBool("hasWonGully2",value);
			PlayerPrefs.Save();
		}
	}
	
	public static bool hasWonGully3{
		
		get{ return PlayerPrefsX.GetBool ("hasWonGully3", false); }
		
		set{
			PlayerPrefsX.SetBool("hasWonGully3",value);
			PlayerPrefs.Save();
		}
	}
	
	

			
	/// <summary>
	/// Opponent match numbers are kept apart from the player's match numbers above, with one key
	/// per mode and a default of 0.
	/// </summary>
	public static int tournament1OpponentMatchNumber {
				
		get{ return PlayerPrefs.GetInt ("tournament1OpponentMatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament1OpponentMatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament2OpponentMatchNumber {
				
		get{ return PlayerPrefs.GetInt ("tournament2OpponentMatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament2OpponentMatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int tournament3OpponentMatchNumber {
				
		get{ return PlayerPrefs.GetInt ("tournament3OpponentMatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("tournament3OpponentMatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully1OpponentMatchNumber {
				
		get{ return PlayerPrefs.GetInt ("gully1OpponentMatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("gully1OpponentMatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully2OpponentMatchNumber {
				
		get{ return PlayerPrefs.GetInt ("gully2OpponentMatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("gully2OpponentMatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int gully3OpponentMatchNumber {
				
		get{ return PlayerPrefs.GetInt ("gully3OpponentMatchNumber", 0); }
		
		set{
			PlayerPrefs.SetInt("gully3OpponentMatchNumber",value);
			PlayerPrefs.Save();
		}
	}
	
	
	/// <summary>
	/// Saved arcade run totals, one per mode variant; arcadeModeRuns below is an unsaved session
	/// value.
	/// </summary>
	public static int arcadeMode5WicketsRuns {
			
		get{ return PlayerPrefs.GetInt ("arcadeMode5WicketsRuns", 0); }
		
		set{
			PlayerPrefs.SetInt("arcadeMode5WicketsRuns",value);
			PlayerPrefs.Save();
		}
	}
	
	public static int arcadeMode1WicketRuns {
			
		get{ return PlayerPrefs.GetInt ("arcadeMode1WicketRuns", 0); }
		
		set{
			PlayerPrefs.SetInt("arcadeMode1WicketRuns",value);
			PlayerPrefs.Save();
		}
	}
	
	
	
	/// <summary>
	/// Plain statics: they go back to their defaults on each launch and are shared by every scene.
	/// </summary>
	public static int arcadeModeRuns;
	
	/// <summary>
	/// Set per match and not saved, so a restart forgets the last result.
	/// </summary>
	public static bool isCurrentMatchWin;
	
	public static bool isFinalWin;
	
	/// <summary>
	/// Opponent and venue names are null until they are assigned in this session.
	/// </summary>
	public static string currentOpponentTeam;
	
	public static string nextOpponentTeam;
	
	public static string selectedVenue;
	
	
	public static bool newBatPopupSeen {
				
		get{ return PlayerPrefsX.GetBool ("newBatPopupSeen", false); }
		
		set{
			PlayerPrefsX.SetBool("newBatPopupSeen",value);
			PlayerPrefs.Save();
		}
	}
	
	
	/// <summary>
	/// Checks the parent mode first, then the specific mode: TournamentMode with TournamentCup2
	/// gives Tournament2.
	/// </summary>
	public static string getCurrentTournament(){
		
		if(GameConstants.currentParentMode==GameConstants.GameModes.ArcadeMode){
			if(GameConstants.currentMode == ModesEnum.ArcadeMode1){
				return "Arcade1";
			}
			else if(GameConstants.currentMode==ModesEnum.ArcadeMode2){
				return "Arcade2";
			}
		}
			
		else if(GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode)
		{
			if(GameConstants.currentMode==ModesEnum.TournamentCup1)
			{
				return "Tournament1";
			}
			else if(GameConstants.currentMode==ModesEnum.TournamentCup2)
			{
				return "Tournament2";
			}
			else if(GameConstants.currentMode==ModesEnum.TournamentCup3)
			{
				return "Tournament3";
			}
		}
			
		else if(GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{
			if(GameConstants.currentMode==ModesEnum.Gully1)
				return "Gully1";
			else if(GameConstants.currentMode==ModesEnum.Gully2){
				return "Gully2";
			}
			else if(GameConstants.currentMode==ModesEnum.Gully3){
				return "Gully3";
			}
		}
			
		// Any other pair, such as Tutorial mode or ArcadeMode with a tournament mode set, reaches
		// here and gets null, so callers must allow for it.
		return null;
	}

}
