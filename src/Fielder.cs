/*
 * Controls one fielder's animation and placement. Actions play as a short pulse on the animator's
 * Action integer, then fall back to a random value. SetPos attaches the fielder to a stand-point
 * transform and records which numbered position it is at.
 */
using UnityEngine;
using System.Collections;

public class Fielder : MonoBehaviour {

	public CharacterEnum characterID;
	public Animator fielderAnimator;
	
	public SpriteRenderer playerSprite;
	public SpriteRenderer bottomSprite;
	public SpriteRenderer headSprite;
	public SpriteRenderer shoesSprite;
	public SpriteRenderer stripesSprite;
	public SpriteRenderer topSprite;
	public fielderStandingPositions fielderPos;

	public void FielderAction(FielderActions actionName) {
		StartCoroutine(Act((int)actionName));

	}

	IEnumerator Act(int actionID) {
		fielderAnimator.SetInteger("Action",actionID);
		yield return new WaitForSeconds(0.5f);
		// The int overload excludes the upper bound, so the fallback is -2, -1 or 0.
		int rand = Random.Range(-2,1);
		fielderAnimator.SetInteger("Action",rand);
	}

	public Transform[] standPosition = new Transform[8];

	/// <summary>
	/// Passing false keeps the local transform, so the fielder snaps to the stand point. Names are
	/// matched by substring in order. The first of Pos01 to Pos07 found wins, and any other name is
	/// recorded as Pos08.
	/// </summary>
	public void SetPos(Transform pos) {
		this.gameObject.transform.SetParent(pos,false);
		if(pos.name.Contains("Pos01")) {
			fielderPos = fielderStandingPositions.Pos01;
		} else if(pos.name.Contains("Pos02")) {
			fielderPos = fielderStandingPositions.Pos02;
		} else if(pos.name.Contains("Pos03")) {
			fielderPos = fielderStandingPositions.Pos03;
		} else if(pos.name.Contains("Pos04")) {
			fielderPos = fielderStandingPositions.Pos04;
		} else if(pos.name.Contains("Pos05")) {
			fielderPos = fielderStandingPositions.Pos05;
		} else if(pos.name.Contains("Pos06")) {
			fielderPos = fielderStandingPositions.Pos06;
		} else if(pos.name.Contains("Pos07")) {
			fielderPos = fielderStandingPositions.Pos07;
		} else { 
			fielderPos = fielderStandingPositions.Pos08;
		}
	}
}
