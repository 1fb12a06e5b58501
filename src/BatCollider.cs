/*
 * Handles the ball entering the bat's trigger. Outside tutorial mode it hides the ball, plays the
 * hit sound, scores the shot once and brings the ball back 1.5 seconds later. In tutorial mode it
 * passes the collider to the tutorial manager.
 */
using UnityEngine;
using System.Collections;

public class BatCollider : MonoBehaviour {

	public ShotCalculator shotCalc;
	public TutorialManager tutManager;

	/// <summary>
	/// Shared by every BatCollider; while true, later ball entries are ignored until NeutralizeHit
	/// clears it.
	/// </summary>
	public static bool isHit;
	public AudioClip hitSound;

	void Start () {
		
	}

	void OnTriggerEnter( Collider col ){
		if (col.name == "Ball" && !isHit) {
						if( GameConstants.currentParentMode != GameConstants.GameModes.Tutorial ){
							col.transform.gameObject.SetActive(false);
							SoundManager.PlayBatHit(hitSound);
							Debug.Log ("Colname: " + col.transform.name);
							StartCoroutine (NeutralizeHit (col.gameObject));
							shotCalc.CalculateShot (FetchShotTiming.GetBallTiming (), FetchShotTiming.GetBatTiming (), GameConstants.currentUsedBall, GameConstants.currentUsedBat);
							isHit = true;
							}
						else if(GameConstants.currentParentMode == GameConstants.GameModes.Tutorial){
								Debug.Log ("Tutorial Mode Hit");
								tutManager.PlayShotBall (col);
								}
		}
	}

	public IEnumerator NeutralizeHit( GameObject ball ){
		yield return new WaitForSeconds (1.5f);
		isHit = false;
		ball.gameObject.SetActive (true);
	}

	void Update () {
		
	}
}
