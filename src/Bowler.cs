/*
 * Picks and throws each delivery. It chooses a delivery ID from fixed pools based on match
 * progress and bowling difficulty, and publishes the ID through OpponentTeamManager.ballID before
 * the throw animation starts. The Easy path can also raise the shared MatchPlay wide and no-ball
 * flags. SetBall changes the ball sprite to match the equipped ball variation.
 */
using UnityEngine;
using System.Collections;

public class Bowler : MonoBehaviour {

	public CharacterEnum characterID;
	public CharacterBowlingStyle bowlingStyle;
	public Animator bowlerAnimator;

	public SpriteRenderer bottomSprite;
	public SpriteRenderer headSprite;
	public SpriteRenderer shoesSprite;
	public SpriteRenderer stripesSprite;
	public SpriteRenderer topSprite;
	public SpriteRenderer ballSprite;

	public Sprite[] allBalls = new Sprite[5];

	/// <summary>
	/// Delivery ID pools used as animator Action values. The last two easy entries, 15 and 16, are
	/// the only IDs that can raise the wide and no-ball flags. Every "Length-2" pick skips these
	/// two and draws only from 2, 1, 7, 11 and 10.
	/// </summary>
	int[] easyBowls = {2,1,7,11,10,15,16};
	int[] medBowls = {3,4,5,8,13,14};
	int[] hardBowls = {6,9,12};
	public void Bowl() {
		// The first over has a fixed script whatever the difficulty. Balls up to the fourth draw
		// from 7, 11 or 10. Balls five and six draw from 2 or 1.
		if(MatchPlay.GetTotalOvers() < 1 && MatchPlay.GetBallsInOver() <= 4) {
			int[] bowlsToPickFrom = new int[] {7,11,10};
			int ranBowlID = Random.Range(0,bowlsToPickFrom.Length);
			int BowlID = bowlsToPickFrom[ranBowlID];
			OpponentTeamManager.ballID = BowlID;
			StartCoroutine(ThrowBall(BowlID));
			Debug.Log("BallID: "+BowlID);
		} else if (MatchPlay.GetBallsInOver() <= 6 && MatchPlay.GetBallsInOver() > 4 && MatchPlay.GetTotalOvers() < 1) {
			int[] bowlsToPickFrom = new int[] {2,1};
			int ranBowlID = Random.Range(0,bowlsToPickFrom.Length);
			int BowlID = bowlsToPickFrom[ranBowlID];
			OpponentTeamManager.ballID = BowlID;
			StartCoroutine(ThrowBall(BowlID));
		} else if(InGameBowlingDifficulty.GetBowlerDifficulty() == BowlerDifficultyLevel.Easy) {
			int ranBowlID = Random.Range(0,easyBowls.Length);
			int BowlID = easyBowls[ranBowlID];

			// chance is 1 to 10, so chance >= 6 gives a 50% chance. Example: with 15 drawn, chance
			// 7, the third ball of the over and no wide pending, the delivery stays 15 and isWide
			// is set. With chance 4, both flags are cleared and a new ID is drawn from the first
			// five easy entries.
			int chance = Random.Range(1,11);
            if (BowlID == 15 && !MatchPlay.isWide &&  chance >= 6 && (MatchPlay.GetBallsInOver() > 1 && MatchPlay.GetBallsInOver() <= 4))
            {
                MatchPlay.isWide = true;
                Debug.Log("Wide Ball!");
            }
            else if (BowlID == 16 && !MatchPlay.isNo && chance >= 6 && (MatchPlay.GetBallsInOver() > 1 && MatchPlay.GetBallsInOver() <= 4))
            {
                Debug.Log("No Ball!");
                MatchPlay.isNo = true;
            }
            else
            {
                Debug.Log("Normal Ball!");
                MatchPlay.isNo = false;
                MatchPlay.isWide = false;
                BowlID = easyBowls[Random.Range(0, easyBowls.Length - 2)];
            }

			OpponentTeamManager.ballID = BowlID;
			StartCoroutine(ThrowBall(BowlID));
			Debug.Log("BallID: "+BowlID);
		} else if(InGameBowlingDifficulty.GetBowlerDifficulty() == BowlerDifficultyLevel.MidEasy) {
			// Random.Range with ints excludes the upper bound, so this is 0 or 1. That gives an
			// even split between the easy subset and the medium pool.
			int ranBowlID = Random.Range(0,2);
			if(ranBowlID ==0) {
				ranBowlID = Random.Range(0,easyBowls.Length-2);
				int BowlID = easyBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			} else {
				ranBowlID = Random.Range(0,medBowls.Length);
				int BowlID = medBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			}

		} else if(InGameBowlingDifficulty.GetBowlerDifficulty() == BowlerDifficultyLevel.Medium) {
			// The draw covers 0 to 10, which is 11 outcomes. Values 0 to 3 (4/11) take the easy
			// path with the same wide and no-ball rules as Easy, 4 to 8 (5/11) take medium, and 9
			// or 10 (2/11) take hard.
			int allocateLevelSelector = Random.Range(0,11);
			if(allocateLevelSelector <= 3) {
				// Easy
				int ranBowlID = Random.Range(0,easyBowls.Length);
				int BowlID = easyBowls[ranBowlID];

                int chance = Random.Range(1, 11);
				if (BowlID == 15 && !MatchPlay.isWide &&  chance >= 6 && (MatchPlay.GetBallsInOver() > 1 && MatchPlay.GetBallsInOver() <= 4))
                {
                    MatchPlay.isWide = true;
                    Debug.Log("Wide Ball!");
                }
                else if (BowlID == 16 && !MatchPlay.isNo && chance >= 6 && (MatchPlay.GetBallsInOver() > 1 && MatchPlay.GetBallsInOver() <= 4))
                {
                    Debug.Log("No Ball!");
                    MatchPlay.isNo = true;
                }
                else
                {
                    Debug.Log("Normal Ball!");
                    MatchPlay.isNo = false;
                    MatchPlay.isWide = false;
                    BowlID = easyBowls[Random.Range(0, easyBowls.Length - 2)];
                }
                OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			} else if(allocateLevelSelector > 3 && allocateLevelSelector <=8) {
				int ranBowlID = Random.Range(0,medBowls.Length);
				int BowlID = medBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			} else {
				int ranBowlID = Random.Range(0,hardBowls.Length);
				int BowlID = hardBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			}
		} else if(InGameBowlingDifficulty.GetBowlerDifficulty() == BowlerDifficultyLevel.Hard) {
			// Over 0 to 10, values 0 and 1 (2/11) give the easy subset without wide or no-ball
			// handling. Values 2 and 3 (2/11) give medium, and the remaining 7/11 give hard.
			int allocateLevelSelector = Random.Range(0,11);
			if(allocateLevelSelector <= 1) {
				int ranBowlID = Random.Range(0,easyBowls.Length-2);
				int BowlID = easyBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			} else if(allocateLevelSelector > 1 && allocateLevelSelector <=3) {
				int ranBowlID = Random.Range(0,medBowls.Length);
				int BowlID = medBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			} else {
				int ranBowlID = Random.Range(0,hardBowls.Length);
				int BowlID = hardBowls[ranBowlID];
				OpponentTeamManager.ballID = BowlID;
				StartCoroutine(ThrowBall(BowlID));
				Debug.Log("BallID: "+BowlID);
			}
		}
	}
	
	/// <summary>
	/// Equipped ball variations map to allBalls slots 0 to 4. Any other value falls back to slot 0.
	/// </summary>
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

	/// <summary>
	/// Unlike Bowl, this plays the ID it is given directly. It leaves ballID and the wide and
	/// no-ball flags untouched.
	/// </summary>
	public void ThrowABallForTutorial(int actionID) {
		StartCoroutine(ThrowBall(actionID));
	}

	/// <summary>
	/// The ball sprite is shown first. The action ID then stays on the animator for 0.65 seconds
	/// before it is reset to 0.
	/// </summary>
	IEnumerator ThrowBall(int actionID) {
		ballSprite.gameObject.SetActive(true);

		bowlerAnimator.SetInteger("Action",actionID);
		yield return new WaitForSeconds(0.65f);
		bowlerAnimator.SetInteger("Action",0);
	}

}
