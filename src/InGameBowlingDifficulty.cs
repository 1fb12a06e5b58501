/*
 * Picks one bowler difficulty from the ratio of the two given rates and keeps it in a static field
 * that any caller can read.
 */
using UnityEngine;

public class InGameBowlingDifficulty : MonoBehaviour {

	static BowlerDifficultyLevel bowlerDiff;

	// Use this for initialization
	void Start () {
		
	}

	public static void SetBowlerDifficulty( BowlerDifficultyLevel diff ){
		bowlerDiff = diff;
	}

	public static BowlerDifficultyLevel GetBowlerDifficulty(){
		return bowlerDiff;
	}

	/// <summary>
	/// Upper bounds are inclusive: crr 6 and rrr 8 give 0.75, which is MidEasy. When rrr is zero, a
	/// positive crr gives infinity and 0/0 gives NaN, which fails every test; both end in Hard.
	/// </summary>
	public static void CalculateBowlerDifficulty( float crr, float rrr ){
		float diff = crr / rrr;
		if (diff <= 0.6f) {
			SetBowlerDifficulty (BowlerDifficultyLevel.Easy);
		}
		else if(diff>0.6f && diff <= 0.9f){
			SetBowlerDifficulty (BowlerDifficultyLevel.MidEasy);
		}
		else if(diff>0.9f && diff <= 1.3f){
			SetBowlerDifficulty (BowlerDifficultyLevel.Medium);
		}
		else{
			SetBowlerDifficulty (BowlerDifficultyLevel.Hard);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
