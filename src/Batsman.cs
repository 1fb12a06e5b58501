/*
 * Drives one batsman's look and animation. Other scripts set the kit colours, the striker flag and
 * the chosen bat. Shots play by briefly writing a shot number into the animator's Action integer
 * and then setting it back to 0.
 */
using UnityEngine;
using System.Collections;

public class Batsman : MonoBehaviour {

	public BatVariations bat;
	public BatsmanShots shotPlayed;	
	public CharacterEnum characterID;
	
	public Animator batsmanAnimator;
	public BatCollider myCollider;
	public bool isStriker;	

	public SpriteRenderer bottomSprite;
	public SpriteRenderer headSprite;
	public SpriteRenderer shoesSprite;
	public SpriteRenderer stripesSprite;
	public SpriteRenderer topSprite;

	public SpriteRenderer[] batSprites;
	public AudioClip[] batHitSounds;

	public void SetColors(Color bottomCol, Color headCol, Color shoesCol, Color stripesCol, Color topCol) {
		bottomSprite.color = bottomCol;
		headSprite.color = headCol;
		shoesSprite.color = shoesCol;
		stripesSprite.color = stripesCol;
		topSprite.color = topCol;
	}

	public void SetStriker(bool strike) {
		isStriker = strike;
	}
	
	public bool GetStriker() {
		return isStriker;
	}

	/// <summary>
	/// The bat enum's integer value is used as an index, so batSprites and batHitSounds need at
	/// least that many entries plus one. For a bat whose value is 2, sprites 0 and 1 are hidden,
	/// sprite 2 is shown and hitSound 2 goes to the collider. Choosing a bat also records it
	/// globally and makes this batsman the striker.
	/// </summary>
	public void SetBat(BatVariations bat) {
		GameConstants.currentUsedBat = bat;
		isStriker = true;
		int batNumber = (int) bat;
		for(int i=0;i<=batNumber;i++) {
			if(i==batNumber) {
				batSprites[i].gameObject.SetActive(true);
				myCollider.hitSound = batHitSounds[i];
			} else {
				batSprites[i].gameObject.SetActive(false);
			}
		}
	}

	public void Play(BatsmanShots shotName) {
		StartCoroutine(PlayShot((int)shotName));
	}

	/// <summary>
	/// The zero-second wait resumes the coroutine on a later frame, so the shot value is visible to
	/// the animator for a short time before Action returns to 0.
	/// </summary>
	IEnumerator PlayShot(int actionID) {
		batsmanAnimator.SetInteger("Action",actionID);
		yield return new WaitForSeconds(0.0f);
		batsmanAnimator.SetInteger("Action",0);
	}
}
