using UnityEngine;

/// <summary>
/// Holds the coins staked on the current gully match.
/// </summary>
public class BettingScreenScript : MonoBehaviour {
	public static int bettedAmount;
}
