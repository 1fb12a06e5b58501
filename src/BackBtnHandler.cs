using UnityEngine;

/// <summary>
/// The menu screen the player is on and the one before it, kept across scenes.
/// </summary>
public class BackBtnHandler : MonoBehaviour {
	public static ScreensEnum currentScreen;
	public static ScreensEnum previousScreen;
}
