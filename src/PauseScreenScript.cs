/*
 * Holds the pause screen object, which the Match builder creates hidden.
 */
using UnityEngine;

public class PauseScreenScript : MonoBehaviour {
	public GameObject pauseScreen;
}
