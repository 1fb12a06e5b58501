/*
 * Career counters stored in PlayerPrefs and saved on every write. The setters for fours, sixes,
 * wins and runs also set the matching AchievementsScript flags when a value reaches its
 * thresholds. Flags are only ever set to true here, so lowering a counter never clears them.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class CareerStatsScript : MonoBehaviour {
	public static int FoursHit{
		get{
			return PlayerPrefs.GetInt("FoursHit");
		}
		
		set{
			// The two checks overlap at the upper bound: writing 75 sets both the 25 and 75 flags,
			// while 80 sets only the 75 flag.
			if(value >= 25 && value <= 75){
				AchievementsScript.is25FoursHitCompleted = true;
			}
			
			if(value >= 75){
				AchievementsScript.is75FoursHitCompleted = true;
			}

			PlayerPrefs.SetInt("FoursHit", value);
			PlayerPrefs.Save();
		}
	}

	public static int SixesHit{
		get{
			return PlayerPrefs.GetInt("SixesHit");
		}
		
		set{
			if(value >= 15 && value <= 50){
				AchievementsScript.is15SixesHitCompleted = true;
			}
			
			if(value >= 50){
				AchievementsScript.is50SixesHitCompleted = true;
			}

			PlayerPrefs.SetInt("SixesHit", value);
			PlayerPrefs.Save();
		}
	}

	public static int matchesPlayed{
		get{
			return PlayerPrefs.GetInt("matchesPlayed");
		}
		
		set{
			PlayerPrefs.SetInt("matchesPlayed", value);
			
			PlayerPrefs.Save();
		}
	}

	public static int ObjectsHit{
		get{
			return PlayerPrefs.GetInt("ObjectsHit", 0);
		}
		
		set{
			PlayerPrefs.SetInt("ObjectsHit", value);
			
			PlayerPrefs.Save();
		}
	}

	public static int matchesWon{
		get{
			return PlayerPrefs.GetInt("matchesWon");
		}
		
		set{
			
			if(value >= 40 && value <= 85){
				AchievementsScript.is40MatchesWonCompleted = true;
			}
			
			if(value >= 85){
				AchievementsScript.is85MatchesWonCompleted = true;
			}
			
			PlayerPrefs.SetInt("matchesWon", value);
			
			PlayerPrefs.Save();
		}
	}

	public static int totalRunsScored{
		get{
			return PlayerPrefs.GetInt("totalRunsScored");
		}
		
		set{
			if(value >= 200 && value <= 500){
				AchievementsScript.is200RunsScoredCompleted = true;
			}
			
			if(value >= 500){
				AchievementsScript.is500RunsScoredCompleted = true;
			}

			PlayerPrefs.SetInt("totalRunsScored", value);
			
			PlayerPrefs.Save();
		}
	}
}
