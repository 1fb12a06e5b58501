using UnityEngine;
using System;
#if UNITY_ANDROID
using GooglePlayGames;
#endif

public class AchievementsScript : MonoBehaviour {

	#region AndroidBootup
	private void OnEnable()
	{
		Messenger.AddListener<string>("showachievements", logAchievements);
		Messenger.MarkAsPermanent("showachievements");
	}
	
	private void OnDisable()
	{
		Messenger.RemoveListener<string>("showachievements", logAchievements);
	}
	
	#endregion

	private static System.Action<bool> mq;
	public void unlockAchievement (string id)
	{
#if UNITY_ANDROID
		Social.ReportProgress(id, 100.0, (bool success) => {
		});
#endif
	}

	public void logAchievements(string s = "")
	{
		//25 Fours
		if(is25FoursHitCompleted)
			unlockAchievement("ACHIEVEMENT_ID_25_FOURS");

		//75 Fours
		if(is75FoursHitCompleted)
			unlockAchievement("ACHIEVEMENT_ID_75_FOURS");

		//15 Sixes
		if(is15SixesHitCompleted)
			unlockAchievement("ACHIEVEMENT_ID_15_SIXES");

		//50 Sixes
		if(is50SixesHitCompleted)
			unlockAchievement("ACHIEVEMENT_ID_50_SIXES");

		//40 Matches Won
		if(is40MatchesWonCompleted)
			unlockAchievement("ACHIEVEMENT_ID_40_MATCHES_WON");

		//85 Matches Won
		if(is85MatchesWonCompleted)
			unlockAchievement("ACHIEVEMENT_ID_85_MATCHES_WON");

		//200 Runs Scored
		if(is200RunsScoredCompleted)
			unlockAchievement("ACHIEVEMENT_ID_200_RUNS_SCORED");

		//500 Runs Scored
		if(is500RunsScoredCompleted)
			unlockAchievement("ACHIEVEMENT_ID_500_RUNS_SCORED");

		//20 Objects Hit
		if(is20ObjectsHitCompleted)
			unlockAchievement("ACHIEVEMENT_ID_20_OBJECTS_HIT");

		//50 Objects Hit
		if(is50ObjectsHitCompleted)
			unlockAchievement("ACHIEVEMENT_ID_50_OBJECTS_HIT");

		//20 Rematches Used
		if(is20RematchesUsedCompleted)
			unlockAchievement("ACHIEVEMENT_ID_20_REMATCHES_USED");

		//50 Rematches Used
		if(is50RematchesUsedCompleted)
			unlockAchievement("ACHIEVEMENT_ID_50_REMATCHES_USED");

		if(isMaiKaLaalCompleted)
			unlockAchievement("ACHIEVEMENT_ID_MAI_KA_LAAL");

		if(isBaapKaAshirwadCompleted)
			unlockAchievement("ACHIEVEMENT_ID_BAAP_KA_ASHIRWAD");

		//Dushman Ki Gully Achieved
		if(isDushmanKiGullyCompleted)
			unlockAchievement("ACHIEVEMENT_ID_DUSHMAN_KI_GULLY");

		//Gully 1 Completed
		if(isGully1CompletedAchieved)
			unlockAchievement("ACHIEVEMENT_ID_GULLY_1_COMPLETED");

		//Gully 2 Completed
		if(isGully2CompletedAchieved)
			unlockAchievement("ACHIEVEMENT_ID_GULLY_2_COMPLETED");

		//Gully 3 Completed
		if(isGully3CompletedAchieved)
			unlockAchievement("ACHIEVEMENT_ID_GULLY_3_COMPLETED");

		//Costliest Bat Purchased
		if(isCostliestBatPurchasedAchieved)
			unlockAchievement("ACHIEVEMENT_ID_COSTLIEST_BAT_PURCHASED");

		//Umpire Hired 10 Times
		if(isHireUmpireTenTimesAchieved)
			unlockAchievement("ACHIEVEMENT_ID_HIRE_UMPIRE_10_TIMES");

		//3 Sixes in a Row
		if(isHit3SixesinRowAchieved)
			unlockAchievement("ACHIEVEMENT_ID_3_SIXES_IN_ROW");

		//3 Fours in a Row
		if(isHit3FoursinRowAchieved)
			unlockAchievement("ACHIEVEMENT_ID_3_FOURS_IN_ROW");

		//Wins all 3 Modes
		if(isWinAllModesAchieved)
			unlockAchievement("ACHIEVEMENT_ID_WON_ALL_MODES");
	}

	public static bool is25FoursHitCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is25FoursHitCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is25FoursHitCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is75FoursHitCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is75FoursHitCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is75FoursHitCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is15SixesHitCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is15SixesHitCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is15SixesHitCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is50SixesHitCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is50SixesHitCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is50SixesHitCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is40MatchesWonCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is40MatchesWonCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is40MatchesWonCompleted", value);
			PlayerPrefs.Save();
		}
	}
	
	public static bool is85MatchesWonCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is85MatchesWonCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is85MatchesWonCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is200RunsScoredCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is200RunsScoredCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is200RunsScoredCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is500RunsScoredCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is500RunsScoredCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is500RunsScoredCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is20ObjectsHitCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is20ObjectsHitCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is20ObjectsHitCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is50ObjectsHitCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is50ObjectsHitCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is50ObjectsHitCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is20RematchesUsedCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is20RematchesUsedCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is20RematchesUsedCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool is50RematchesUsedCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("is50RematchesUsedCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("is50RematchesUsedCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isMaiKaLaalCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("isMaiKaLaalCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("isMaiKaLaalCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isBaapKaAshirwadCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("isBaapKaAshirwadCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("isBaapKaAshirwadCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isDushmanKiGullyCompleted { 
		get
		{
			return PlayerPrefsX.GetBool("isDushmanKiGullyCompleted");
		}
		set
		{
			PlayerPrefsX.SetBool("isDushmanKiGullyCompleted", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isGully1CompletedAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isGully1CompletedAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isGully1CompletedAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isGully2CompletedAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isGully2CompletedAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isGully2CompletedAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isGully3CompletedAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isGully3CompletedAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isGully3CompletedAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isPurhcaseMadeAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isPurhcaseMadeAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isPurhcaseMadeAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isCostliestBatPurchasedAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isCostliestBatPurchasedAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isCostliestBatPurchasedAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isHireUmpireTenTimesAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isHireUmpireTenTimesAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isHireUmpireTenTimesAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isHit3SixesinRowAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isHit3SixesinRowAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isHit3SixesinRowAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isHit3FoursinRowAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isHit3FoursinRowAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isHit3FoursinRowAchieved", value);
			PlayerPrefs.Save();
		}
	}

	public static bool isWinAllModesAchieved { 
		get
		{
			return PlayerPrefsX.GetBool("isWinAllModesAchieved");
		}
		set
		{
			PlayerPrefsX.SetBool("isWinAllModesAchieved", value);
			PlayerPrefs.Save();
		}
	}
}
