/*
 * On a legal, unbowled ball's first entry, tells the match manager to play the ball, sometimes
 * with a fielder cheer.
 */
using UnityEngine;

public class OutOfWicketCollider : MonoBehaviour {

	public static bool isHit;
	public MatchPlay matchPlayer;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col) {
		if(col.name == "Ball" && !isHit)
		{
			if(!MatchPlay.isWide && !MatchPlay.isBowled)
			{
			// Gives 1 to 10, so 6 to 10 is even odds.
			int chance = Random.Range(1, 11);
			if(chance>=6){
			SoundManager.PlayFielderSound(matchPlayer.oppTeam.fielderEncourageSound);
				}
				matchPlayer.matchManager.playBall();
  				}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
