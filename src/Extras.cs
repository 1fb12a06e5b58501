/*
 * Behaviour for field objects that react when the ball hits them. The first entry of the object
 * named "NewBall" is handled once, guarded by extraElementHit. In a match this stops bowling,
 * updates hit stats and runs a name-based reaction that adds or removes 5 coins before bowling
 * resumes. In the tutorial it only plays the hit effect and then moves the tutorial to phase06.
 */
using UnityEngine;
using System.Collections;

public class Extras : MonoBehaviour {

	public bool isPositiveScorer;
	public Animator ActionAnimator;
	public MatchPlay matchplayer;
	public TutorialManager tutManager;
	public bool extraElementHit;
	public static bool movingExtraHit;

	public AudioClip entrySound;
	public AudioClip hitSound;
	public AudioClip supportSound;


	// Use this for initialization
	void Start () {
		if(entrySound != null) {
			SoundManager.PlayExtraHit(entrySound);
		}
	}

	void OnTriggerEnter(Collider col) {

		if(GameConstants.currentParentMode != GameConstants.GameModes.Tutorial) {
			// extraElementHit makes each object react to the ball only once. Nothing in this class
			// clears it.
			if(col.name == "NewBall" && !extraElementHit) {
				Debug.Log("I got Hit");
				// Outside the tutorial, the ball's first hit counts toward ObjectsHit;
				// achievements fire on exactly 20 and 50.
				CareerStatsScript.ObjectsHit++;
				if(CareerStatsScript.ObjectsHit == 20)
				{
					AchievementsScript.is20ObjectsHitCompleted = true;
				}
				else if(CareerStatsScript.ObjectsHit == 50)
				{
					AchievementsScript.is50ObjectsHitCompleted = true;
				}

				extraElementHit = true;
				matchplayer.matchManager.playBall();
				// The coin popup is placed on the first child when one exists, otherwise on the
				// object itself.
				if(this.transform.childCount > 0) {
					matchplayer.extrasHitCoinsDisplay.transform.position = this.transform.GetChild(0).transform.position;
				} else 
				{
					matchplayer.extrasHitCoinsDisplay.transform.position = this.transform.position;
				}
				// Play Animation
				matchplayer.playingBatsman.batsmanAnimator.SetInteger("Action",7);
				StartCoroutine(HitAction());
				// Bowling stops here. Each HitAction branch restarts it with its own delay: 1, 5
				// or 0.5 seconds.
				matchplayer.StopBowling();
			}	
		} else if(GameConstants.currentParentMode == GameConstants.GameModes.Tutorial && col.name == "NewBall" && !extraElementHit) {
			Debug.Log("I got Hit");
			extraElementHit = true;
			if(this.name == "Scooter") {
				tutManager.extraCoinsDisplayObject.transform.position = this.transform.position;
			}
			StartCoroutine(SimulateHitForTutorial());
		}

	}
	
	IEnumerator SimulateHitForTutorial() {
		SoundManager.PlayExtraHit(hitSound);
		ActionAnimator.SetBool("Hit",true);
		tutManager.ShowExtrasHitEffect("+5");
		yield return new WaitForSeconds(2f);
		ActionAnimator.SetBool("Hit",false);
		yield return new WaitForSeconds(0.0f);
		tutManager.BeginTransition(tutManager.phase06);
	}

	IEnumerator HitAction() {
		// Milkman and Rickshaw must have a child, which is swapped in for the sprite for 4 seconds
		// while the animator is frozen at speed 0. After that the 5-coin charge applies at once
		// and the object is deactivated 4.9 seconds later.
		if(this.name == "Milkman" || this.name == "Rickshaw") {
			SoundManager.PlayExtraHit(hitSound);
			movingExtraHit = true;
			// if hits then show the substitution image
			this.transform.GetChild(0).gameObject.SetActive(true);
			this.GetComponent<SpriteRenderer>().enabled = false;
			ActionAnimator.speed = 0.0f;

			if(supportSound != null) {
				SoundManager.PlayExtraHitSupport(supportSound);
			}

			yield return new WaitForSeconds(4);
			this.transform.GetChild(0).gameObject.SetActive(false);
			this.GetComponent<SpriteRenderer>().enabled = true;
			ActionAnimator.speed =1.0f;
			if(entrySound != null) {
				SoundManager.PlayExtraHit(entrySound);
			}
			StartCoroutine(StopMovingExtras());
			matchplayer.ShowExtrasHitEffect("-5",Color.red);
			StoreConstants.coinBalance -= 5;
			matchplayer.StartBowling(1.0f);
		} else if(this.name.Contains("Fisherwoman") || this.name.Contains("Girl02") || this.name.Contains("OldMan")) {
			movingExtraHit = true;
			SoundManager.PlayExtraHit(hitSound);
			ActionAnimator.SetBool("Hit",true);
			StartCoroutine(StopMovingExtras(-5));
			matchplayer.StartBowling(5f);
		} else {
			// Every other object pays 5 coins right away. The "+5" popup follows after 2 seconds,
			// or after 3.9 seconds when a support sound plays.
			StoreConstants.coinBalance += 5;
			SoundManager.PlayExtraHit(hitSound);
			ActionAnimator.SetBool("Hit",true);

			yield return new WaitForSeconds(2f);
			if(supportSound != null) {
				SoundManager.PlayExtraHitSupport(supportSound);
				yield return new WaitForSeconds(1.9f);

			}
			matchplayer.ShowExtrasHitEffect("+5",Color.green);
			matchplayer.StartBowling(0.5f);
			ActionAnimator.SetBool("Hit",false);
		}
	}
	
	/// <summary>
	/// After 3 seconds the amount is shown, and after 2 more it is added to the balance and the
	/// object is hidden. With -5 the player therefore loses 5 coins.
	/// </summary>
	IEnumerator StopMovingExtras(int coins) {
		yield return new WaitForSeconds(3f);
		matchplayer.ShowExtrasHitEffect(coins.ToString(),Color.red);
		yield return new WaitForSeconds(2f);
		StoreConstants.coinBalance += coins;
		this.gameObject.SetActive(false);
	}

	IEnumerator StopMovingExtras() {
		yield return new WaitForSeconds(4.9f);
		this.gameObject.SetActive(false);
	}

}
