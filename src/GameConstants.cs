using UnityEngine;

/// <summary>
/// The state of the game shared by every scene: the chosen mode, team and equipment, flags of the
/// menus, prices from the store and the ad and config links.
/// </summary>
public class GameConstants {

	public enum GameModes {Tutorial, CareerMode, ArcadeMode, TournamentMode, GullyKaRajaMode};
	public enum SceneNameEnum {EndScene};

	public static GameModes currentParentMode;
	public static ModesEnum currentMode;
	public static TeamTypeEnum currentTeamType;
	public static BatsmanShots currentHitShot;

	public static BallVariations currentUsedBall;
	public static BatVariations currentUsedBat;
	public static StumpVariations CurrentUsedStumps;

	/// <summary>
	/// Batting order of the 5-wicket and the 4-wicket team.
	/// </summary>
	public static CharacterEnum[] batsmenOrderTeam01 = {CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Boy04, CharacterEnum.Boy05};
	public static CharacterEnum[] batsmenOrderTeam02 = {CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Girl01, CharacterEnum.Boy03};

	public static bool isPaused;
	public static bool isTutorialAtFirstGameplay = false;
	public static bool isContinueTapped;
	public static bool isShopScreenOn;
	public static string currentShopScreen;

	public static int targetRuns;
	public static int targetOvers;
	public static int matchesPlayed;
	public static int intersFrequency = 5;

	public static string DynamicPrice_1, DynamicPrice_2, DynamicPrice_3, DynamicPrice_4;
	public static string DynamicCurrencyCode;

	public const string ADMOB_ANDROID_SMARTBANNER_PHONE = "ADMOB_ID_SMARTBANNER_PHONE";
	public const string ADMOB_ANDROID_SMARTBANNER_TAB = "ADMOB_ID_SMARTBANNER_TAB";
	public const string MOPUB_ANDROID_PHONE_BANNER_ID = "MOPUB_ID_PHONE_BANNER";
	public const string MOPUB_ANDROID_TAB_BANNER_ID = "MOPUB_ID_TAB_BANNER";
	public const string MOPUB_ANDROID_PHONE_EXIT_ID = "MOPUB_ID_PHONE_EXIT";
	public const string MOPUB_ANDROID_TAB_EXIT_ID = "MOPUB_ID_TAB_EXIT";
	public const string MOPUB_ANDROID_PHONE_INTER_ID = "MOPUB_ID_PHONE_INTER";
	public const string MOPUB_ANDROID_TAB_INTER_ID = "MOPUB_ID_TAB_INTER";

	/// <summary>
	/// Root JSON of the config server: the interstitial frequency and the links of the data sets.
	/// </summary>
	public static string Interstitial_Frequency_Link = "http://localhost:8080/gc_dynamic_root.json";

	public static int SpinCount
	{
		get{ return PlayerPrefs.GetInt ("SpinCount", 0);}
		set{PlayerPrefs.SetInt("SpinCount", value); PlayerPrefs.Save();}
	}

	public static bool profileScreenShown
	{
		get{ return PlayerPrefsX.GetBool ("profileScreenShown", false);}
		set{PlayerPrefsX.SetBool("profileScreenShown", value); PlayerPrefs.Save();}
	}

	/// <summary>
	/// Reads the equipped ball, bat and stumps (status 2) from the store; the first of each when none
	/// is equipped.
	/// </summary>
	public static void GetEquipment()
	{
		currentUsedBall = (BallVariations) equippedIndex ("Ball", 5);
		currentUsedBat = (BatVariations) equippedIndex ("Bat", 6);
		CurrentUsedStumps = (StumpVariations) equippedIndex ("Stumps", 4);
	}

	static int equippedIndex(string item, int count)
	{
		for (int i = 1; i <= count; i++) {
			if (PlayerPrefs.GetInt (item + i + "Status") == 2) {
				return i - 1;
			}
		}
		return 0;
	}
}
