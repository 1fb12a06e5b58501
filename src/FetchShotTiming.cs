/*
 * Stores ball and bat timings in statics shared by all instances; each reads 0 until set.
 */
using UnityEngine;

public class FetchShotTiming : MonoBehaviour {

	static int ballTiming;
	static int batTiming;

	void SetBallTiming( int t ){
		ballTiming = t;
	}

	void SetBatTiming( int t ){
		batTiming = t;
	}

	public static int GetBallTiming(){
		return ballTiming;
	}

	public static int GetBatTiming(){
		return batTiming;
	}
	
}
