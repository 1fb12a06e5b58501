/*
 * Plays umpire signals by setting the animator's Action integer after a delay and then resetting
 * it to 0. Run signals wait longer and add a crowd cheer for action IDs 1 and 2.
 */
using UnityEngine;
using System.Collections;

public class Umpire : MonoBehaviour {

	public UmpireActions actions;
	public Animator umpireAnimator;

	public void UmpireAct(UmpireActions actionName) {
		StartCoroutine(PlayAction((int)actionName));
	}

	public void UmpireRuns(UmpireActions actionName) {
		StartCoroutine(PlayRuns((int) actionName));
	}

	IEnumerator PlayAction(int actionID) {
		yield return new WaitForSeconds(0.1f);
		umpireAnimator.SetInteger("Action",actionID);
		yield return new WaitForSeconds(0.0f);
		umpireAnimator.SetInteger("Action",0);
	}

	IEnumerator PlayRuns(int actionID) {
		yield return new WaitForSeconds(1.5f);
		if(actionID == 1 || actionID == 2) {
			SoundManager.PlayCheer();
		}
		umpireAnimator.SetInteger("Action",actionID);
		yield return new WaitForSeconds(0.0f);
		umpireAnimator.SetInteger("Action",0);
	}
}
