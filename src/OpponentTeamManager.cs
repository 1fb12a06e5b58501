/*
 * Runs the opposing side. Awake always starts with the Player04 bowler, shuffles the fielding
 * spots, and shows a fielder in every other slot. ThrowBall starts a repeating delivery timer, and
 * StopBall cancels it. Each delivery clears the last ball's hit flags, makes the current bowler
 * bowl, updates the ball-in-over count and the balls-available counter, and takes back the count
 * for wides and no-balls. Bowlers and fielders are paired by index, so both arrays need an entry
 * for each of the five slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class OpponentTeamManager : MonoBehaviour {

    public Bowler [] bowlers = new Bowler[5];
    public Fielder [] fielders = new Fielder[5];
    public Transform [] fielderPositionCoordinates = new Transform[8];
	public Bowler currentBowler;
	public Transform fielderParent;
	public Transform bowlerParent;
	public MatchPlay matchPlayer;
	public AudioClip fielderEncourageSound,fieldersAppeal;

	List<int> ballsCentre=new List<int>(new int[]{7, 8, 9, 10, 11, 12, 13, 14});
	/// <summary>
	/// The left and right groups of ballID values pick the side for moving extras at the start of
	/// an over; any other ID falls through to Centre.
	/// </summary>
	List<int> ballsLeft=new List<int>(new int[]{1, 2, 3});
	List<int> ballsRight=new List<int>(new int[]{4, 5, 6});
	
	public static int ballID;

	/// <summary>
	/// Each value cast to int is an index into bowlers and fielders, so Player01 is slot 0.
	/// </summary>
	public enum OpponentPlayersList
	{
		Player01,
		Player02,
		Player03,
		Player04,
		Player05
	
	}
	
	// Use this for initialization
	void Awake () {
			
		GameConstants.GetEquipment();
		MatchConstants.isMatchStarted=true;
		LoadTeam();

	}
	
	
	void LoadTeam()
	{
		SelectBowler(OpponentPlayersList.Player04);
		Debug.Log("Loaded Bowler");
	}

	/// <summary>
	/// Shows the chosen slot's bowler and hides the fielder of that slot, so one of each pair is
	/// visible. The shot calculator rescans only after the new positions are set.
	/// </summary>
	void  SelectBowler(OpponentTeamManager.OpponentPlayersList oppBowler)
	{
		RandomizePlacements();
		for(int i = 0;i < bowlers.Length;i++)
		{
			if(i == (int)oppBowler)
			{
				bowlers[i].SetBall(GameConstants.currentUsedBall);
				bowlers[i].gameObject.SetActive(true);
				currentBowler = bowlers[i];
				Debug.Log("CurrentBowler: "+currentBowler);
				fielders[i].gameObject.SetActive(false);

			}else {
				bowlers[i].gameObject.SetActive(false);
				fielders[i].gameObject.SetActive(true);
				Debug.Log("i: "+i+" "+fielders[i].fielderPos);
			}	
		}
		matchPlayer.shotCalc.ScanFielderPositions();
	}

	void RandomizePlacements()
	{
		// Fisher-Yates shuffle: Random.Range with ints excludes its upper bound, so with 8 spots,
		// i=0 swaps with any index from 0 to 7.
		for(int i=0; i < fielderPositionCoordinates.Length; i++) {
			Transform temp = fielderPositionCoordinates[i];
			int randomIndex = Random.Range(i, fielderPositionCoordinates.Length);
			fielderPositionCoordinates[i] = fielderPositionCoordinates[randomIndex];
			fielderPositionCoordinates[randomIndex] = temp;
		}
		

		// Only the first fielders.Length shuffled spots are used, so there must be at least that
		// many coordinates.
		for(int i=0; i < fielders.Length; i++) {
             fielders[i].SetPos(fielderPositionCoordinates[i]);
		}
	}



	
	//invoke ball throws at fixed intervals- bowler animations
	public void ThrowBall()
	{
		if(!GameConstants.isPaused)
		{
			MatchPlay.isNo=false;
			MatchPlay.isWide=false;
			// The first delivery comes after 0.1 seconds, then one every 6.5 seconds until
			// StopBall.
			InvokeRepeating("ThrowTheBall", 0.1f, 6.5f);
			currentBowler.ballSprite.gameObject.SetActive(false);
		}
		
	}



//	pause throw balls
public void StopBall()
{
    CancelInvoke("ThrowTheBall");
	currentBowler.ballSprite.gameObject.SetActive(false);
}



void ThrowTheBall()
{
	if (!MatchConstants.isMatchStarted)
	{
		Debug.Log ("THROW BALL INVOKE");
	}
	MatchConstants.isMatchStarted=false;
	
	// Clears the previous ball's hit flags before Bowl, so the colliders react to the new
	// delivery.
	for(int i=0; i<matchPlayer.ExtraElements.Count; i++)
	{
		matchPlayer.ExtraElements[i].extraElementHit=false;
	}

	Extras.movingExtraHit = false;
	
	BatCollider.isHit = false;
	MatchPlay.bBatsmanBusy = false;
	
	OutOfWicketCollider.isHit = false;
	
	MatchPlay.isBowled=false;
	// Cleared just before Bowl, so the check below sees only this delivery's wide.
	MatchPlay.isWide=false;
	currentBowler.Bowl ();
	
	Debug.Log ("THROW THE BALL");
	
	// The count goes up first and is lowered again for a wide or no-ball, so extras do not use up
	// a ball of the over.
	MatchPlay.SetBallsInOver(MatchPlay.GetBallsInOver()+1);
	if(MatchPlay.isWide)
	{
		MatchPlay.SetBallsInOver (MatchPlay.GetBallsInOver () - 1);
		matchPlayer.umpireGuy.UmpireRuns(UmpireActions.Wide);
		StartCoroutine (matchPlayer.DisplayWide ());
		// In these modes an extra gives a ball back and a legal ball takes one away; other modes
		// count the opposite way.
		if(GameConstants.currentMode==ModesEnum.ArcadeMode1 ||GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode||GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{	
			MatchManagerScript.totalBallsAvailable++;
		}
		else
		{
			MatchManagerScript.totalBallsAvailable--;
		}
		
		
	}
	else if(MatchPlay.isNo)
	{
		MatchPlay.SetBallsInOver (MatchPlay.GetBallsInOver () - 1);
		
		//displyNoBall
		MatchPlay.isNo = false;
		matchPlayer.umpireGuy.UmpireRuns(UmpireActions.NoBall);
		StartCoroutine (matchPlayer.DisplayNo ());
		if(GameConstants.currentMode==ModesEnum.ArcadeMode1 ||GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode||GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{	
			MatchManagerScript.totalBallsAvailable++;
		}
		else
		{
			MatchManagerScript.totalBallsAvailable--;
		}
	}
	// Runs on the first counted ball of every over after the first.
	if (MatchPlay.GetBallsInOver() == 1 && matchPlayer.GetOvers () >= 1)
	{
		if(ballsLeft.Contains(ballID))
		{
			matchPlayer.SetMovingExtras("Left");
			
			
		}else if(ballsRight.Contains(ballID))
		{
			matchPlayer.SetMovingExtras("Right");
		}else
		{
			matchPlayer.SetMovingExtras("Centre");
		}}
	// The count reaches 7 on the seventh counted delivery. That delivery changes the bowler,
	// resets the count to 0 and skips the balls-available update below.
	if (MatchPlay.GetBallsInOver() > 6)
	{
		StartCoroutine(matchPlayer.BowlerChangePause());



		bool	sequenceCompleted = false;
		Bowler tempBowler=currentBowler;
		// Random.Range(1,6) gives 1 to 5. The loop retries until a different bowler is chosen, so
		// bowlers needs two distinct entries or it never ends. Each try also reshuffles the
		// fielders.
		while(sequenceCompleted == false)
		{
			
			int bowlerID= Random.Range(1,6);
			
			if(bowlerID==1)
			{	
				
				SelectBowler(OpponentPlayersList.Player01);
				
			}		
			else if(bowlerID==2)
			{	
				SelectBowler(OpponentPlayersList.Player02);
			}
			
			else if(bowlerID==3)
			{	
				SelectBowler(OpponentPlayersList.Player03);
			}
			else if(bowlerID==4)
			{	
				SelectBowler(OpponentPlayersList.Player04);
			}
			else if(bowlerID==5)
			{	
				SelectBowler(OpponentPlayersList.Player05);
			}
			
			if(tempBowler!=currentBowler )
			{
				sequenceCompleted=true;
				StartCoroutine(matchPlayer.DisplayRuns("New Over"));
			}
		}

		MatchPlay.SetBallsInOver (0);
		matchPlayer.SetOvers(matchPlayer.GetOvers()+1);
	}else
	{
		if(GameConstants.currentMode==ModesEnum.ArcadeMode1 ||GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode||GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{	
			MatchManagerScript.totalBallsAvailable--;
		}
		else
		{
			MatchManagerScript.totalBallsAvailable++;
		}
	}
}


/// <summary>
/// Delays one fielder's action through a coroutine.
/// </summary>
public void FielderAct(Fielder fielderName,FielderActions actionName, float fielderActionDelay)
{
	StartCoroutine(FielderCatchAction(fielderActionDelay, actionName, fielderName));
}
	
	
/// <summary>
/// Loops over bowlers.Length but indexes fielders, so both arrays need the same length.
/// </summary>
public void FielderAct(FielderActions actionName)
{
	for (int i=0; i<bowlers.Length; i++)
	{
		if(bowlers[i]!=currentBowler && fielders[i].gameObject.activeSelf==true)
		{
			fielders[i].FielderAction(actionName);
		}
	}
}


IEnumerator FielderCatchAction(float secs, FielderActions action, Fielder fielderName)
{
	yield return new WaitForSeconds(secs);
	fielderName.FielderAction(action);
}

public fielderStandingPositions GetFielderPosition(Fielder fielderName)
{
	return fielderName.fielderPos;
}


}
