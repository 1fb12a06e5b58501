/*
 * Reacts when an object named "Ball" enters the stumps' trigger: it marks the delivery as bowled,
 * plays the hit sound and fielder cheer, and runs the wicket-fall sequence.
 */
using UnityEngine;
using System.Collections;

public class StumpCollider : MonoBehaviour {

   public Animator stumpAnimator;
	public MatchPlay matchPlayer;
	public AudioClip hitSoundClip;
	public AudioClip fielderCheer;

	void OnTriggerEnter(Collider col)
	{
		if(col.name=="Ball")
		{
			MatchPlay.isBowled=true;
			StartCoroutine(PlayWicketFall());
			
			SoundManager.PlayStumpHit(hitSoundClip);
			SoundManager.PlayFielderSound(fielderCheer);
			matchPlayer.oppTeam.FielderAct(FielderActions.Rejoice);
		}
	}

	IEnumerator PlayWicketFall()
	{
		stumpAnimator.SetInteger("Action",1);//setting the wicket fall anime
		yield return new WaitForSeconds(0.6f);//0.6
		// The batsman is given out 0.6 seconds after the hit, and isBowled stays true for about
		// 1.1 seconds in all.
		matchPlayer.BatsmanOut();
		yield return new WaitForSeconds(0.5f);//0.5
		stumpAnimator.SetInteger("Action",0);
		
		MatchPlay.isBowled=false;
	}
}
