using UnityEngine;

/// <summary>
/// The splash image; once it has been hidden it is not shown again on a later visit to the intro.
/// </summary>
public class SplashScreen : MonoBehaviour {
	public static bool splashShown;
	public static SplashScreen instance;

	void Awake () {
		instance = this;
	}
}
