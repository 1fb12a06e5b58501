using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the tutorial as a series of phase screens; the bat and the roadside objects hand it the
/// ball instead of scoring.
/// </summary>
public class TutorialManager : MonoBehaviour {

	public Shotball shotBall;
	public GameObject extraCoinsDisplayObject;
	public Text extraCoinsText;
	public GameObject phase06;
	GameObject currentPhase;

	/// <summary>
	/// Takes the ball off the bat and plays the tutorial's straight drive into the scooter.
	/// </summary>
	public void PlayShotBall (Collider ball)
	{
		ball.gameObject.SetActive (false);
		shotBall.ShotHit (BallHitShots.StraightDrive_Scooter);
	}

	public void ShowExtrasHitEffect (string coins)
	{
		extraCoinsText.text = coins + "\nCoins";
		extraCoinsDisplayObject.SetActive (true);
	}

	/// <summary>
	/// Hides the phase on screen and shows the given one.
	/// </summary>
	public void BeginTransition (GameObject phase)
	{
		if (currentPhase != null) {
			currentPhase.SetActive (false);
		}
		extraCoinsDisplayObject.SetActive (false);
		phase.SetActive (true);
		currentPhase = phase;
	}
}
