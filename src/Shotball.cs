/*
 * Animates the struck ball after a shot. SetBall changes its sprite to the equipped ball
 * variation. ShotHit pulses the animator's Action integer for 0.9 seconds. A trail renderer is
 * switched off shortly after it becomes visible.
 */
using UnityEngine;
using System.Collections;

public class Shotball : MonoBehaviour {

	public Animator shotBallAnimator;
	public SpriteRenderer ballSprite;
	public TrailRenderer trail;
	public Sprite[] allBalls = new Sprite[5];


	public void SetBall(BallVariations currentBall) {
		switch(currentBall) {
		case BallVariations.OverUsedTennisBall	: ballSprite.sprite = allBalls[0];
			break;
		case BallVariations.TwoPatternBall		: ballSprite.sprite = allBalls[1];
			break;
		case BallVariations.SoftRubberBall		: ballSprite.sprite = allBalls[2];
			break;
		case BallVariations.HardRubberBall		: ballSprite.sprite = allBalls[3];
			break;
		case BallVariations.BestQualityCricketBall :ballSprite.sprite = allBalls[4];
			break;
		default : ballSprite.sprite = allBalls[0];
			break;
		}
	}
	
	public void ShotHit(BallHitShots shotName) {
		StartCoroutine(Act((int)shotName));
	}

	IEnumerator Act(int actionID) {
		shotBallAnimator.SetInteger("Action",actionID);
		yield return new WaitForSeconds(0.9f);
		shotBallAnimator.SetInteger("Action",0);
	}

	IEnumerator StopTrail() {
		yield return new WaitForSeconds(1.5f);
		trail.enabled = false;
	}

	/// <summary>
	/// While the trail is enabled, every frame starts another StopTrail coroutine. The first one to
	/// finish disables the trail 1.5 seconds after it was first seen enabled.
	/// </summary>
	void Update() {
		if(trail.enabled) {
			StartCoroutine(StopTrail());
		}
	}
}
