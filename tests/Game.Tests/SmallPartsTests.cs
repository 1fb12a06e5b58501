/*
 * Two test classes. SmallPartsTests builds bare objects without a scene and advances engine time
 * by hand. ScenePartsTests starts the game, finds components in the loaded scenes and checks what
 * they do when called directly or hit.
 */
using UnityEngine;
using Xunit;

public class SmallPartsTests : GameTest
{
	[Fact]
	public void RotateTurnsOneHundredDegreesASecondAboutY()
	{
		GameObject fan = new GameObject("Fan");
		fan.AddComponent<Rotate>();
		Commands.Wait(1f);
		// At 100 degrees a second, one second gives 100. The range above that allows for engine
		// time steps that do not end exactly on one second.
		Assert.InRange(fan.transform.eulerAngles.y, 99f, 104f);
	}

	[Fact]
	public void ShotballTrailGoesOffOneAndAHalfSecondsAfterItShows()
	{
		GameObject ball = new GameObject("NewBall");
		Shotball shot = ball.AddComponent<Shotball>();
		shot.trail = ball.AddComponent<TrailRenderer>();
		// The trail is switched on only after one frame has run, and its 1.5 seconds are timed
		// from that point: at 1.4 seconds it is still on, and at 1.6 (1.4 + 0.2) it is off.
		Commands.Frames(1);
		shot.trail.enabled = true;
		Commands.Wait(1.4f);
		Assert.True(shot.trail.enabled);
		Commands.Wait(0.2f);
		Assert.False(shot.trail.enabled);
	}
}

public class ScenePartsTests : GameTest
{
	[Fact]
	public void MessengerHelperStaysAndAfterALoadKeepsOnlyPermanentMessages()
	{
		StartGame();
		int kept = 0, dropped = 0;
		Messenger.AddListener("kept", () => kept++);
		// Only the listener marked permanent survives the scene load, so the two broadcasts give
		// kept 1 and dropped 0.
		Messenger.MarkAsPermanent("kept");
		Messenger.AddListener("dropped", () => dropped++);
		Load("MenuScene");
		Messenger.Broadcast("kept");
		Messenger.Broadcast("dropped");
		Assert.Equal((1, 0), (kept, dropped));
		// The helper object itself is also expected to survive the load into MenuScene.
		Assert.NotNull(GameObject.Find("MessengerHelper"));
	}

	[Fact]
	public void BallPhysicsPushesItsBallAlongXAndReporterGUIDrawsEachPass()
	{
		StartArcadeMatch();
		Assert.Equal(6f, Get<Rigidbody>("RubberBall").velocity.x);
		Load("Intro");
		Reporter reporter = Get<Reporter>("Reporter");
		// The Reporter's draw counter is expected to go up by one per frame, so three frames add
		// 3.
		int before = reporter.drawCount;
		Commands.Frames(3);
		Assert.Equal(before + 3, reporter.drawCount);
	}

	[Fact]
	public void BatsmanColoursBatAndSoundFollowWhatIsSet()
	{
		StartArcadeMatch();
		Batsman batsman = Get<MatchPlay>("MatchPlay").playingBatsman;
		// SetColors is expected to give the bottom sprite the first colour (red) and the top
		// sprite the fifth (yellow).
		batsman.SetColors(Color.red, Color.green, Color.white, Color.gray, Color.yellow);
		Assert.Equal(Color.yellow, batsman.topSprite.color);
		Assert.Equal(Color.red, batsman.bottomSprite.color);
		batsman.SetBat(BatVariations.SuperBat);
		// SuperBat is expected to show only the sixth bat sprite, use the sixth hit sound, and be
		// recorded as the current bat in GameConstants.
		Assert.Equal(new[] { false, false, false, false, false, true }, System.Array.ConvertAll(batsman.batSprites, s => s.gameObject.activeSelf));
		Assert.Same(batsman.batHitSounds[5], batsman.myCollider.hitSound);
		Assert.Equal(BatVariations.SuperBat, GameConstants.currentUsedBat);
	}

	[Fact]
	public void ShotballShowsTheBallOfTheChosenType()
	{
		StartArcadeMatch();
		Shotball shot = Get<Shotball>("NewBall");
		shot.SetBall(BallVariations.HardRubberBall);
		// HardRubberBall is expected to map to the fourth entry of allBalls.
		Assert.Same(shot.allBalls[3], shot.ballSprite.sprite);
	}

	[Fact]
	public void FielderTakesItsPositionFromTheParentsName()
	{
		StartArcadeMatch();
		Fielder fielder = Get<MatchPlay>("MatchPlay").oppTeam.fielders[0];
		// The position is read from the new parent's name: "Pos05" gives Pos05 and reparents the
		// fielder, and a name that is not a position ("Gate") is expected to give Pos08.
		fielder.SetPos(new GameObject("Pos05").transform);
		Assert.Equal(fielderStandingPositions.Pos05, fielder.fielderPos);
		Assert.Equal("Pos05", fielder.transform.parent.name);
		fielder.SetPos(new GameObject("Gate").transform);
		Assert.Equal(fielderStandingPositions.Pos08, fielder.fielderPos);
	}

	[Fact]
	public void UmpireSignalsThenReturnsToIdleAndTheCrowdCheersFoursAndSixes()
	{
		StartArcadeMatch();
		Umpire umpire = Get<Umpire>("Umpire");
		umpire.UmpireRuns(UmpireActions.Six);
		// Six is expected to play the cheer once within 1.8 seconds. Wide adds no cheer, and
		// afterwards the animator's Action is back at 0.
		Run("wait 1.8");
		Assert.Equal(1, Logged("Sound: cheerClip"));
		umpire.UmpireRuns(UmpireActions.Wide);
		Run("wait 1.8");
		Assert.Equal(1, Logged("Sound: cheerClip"));
		Assert.Equal(0, umpire.umpireAnimator.GetInteger("Action"));
	}

	[Fact]
	public void InTheTutorialTheBatAndTheScooterHandTheBallToTheTutorialManager()
	{
		// Tutorial mode is set before start-up, so the Tutorial scene's collisions go to the
		// tutorial manager.
		GameConstants.currentParentMode = GameConstants.GameModes.Tutorial;
		StartGame();
		Load("Tutorial");
		Run("trigger BatCollider Ball");
		Assert.False(Find("Ball").activeSelf);
		Assert.Equal((int) BallHitShots.StraightDrive_Scooter, Get<Animator>("shotBallAnimator").GetInteger("Action"));
		// The scooter hit shows the +5 coin text. 2.5 seconds later the next phase is shown and
		// the coins are hidden, and unlike an arcade cycle hit, the roadside hit count stays 0.
		Run("trigger Scooter NewBall");
		Assert.True(Find("ExtraCoins").activeSelf);
		Assert.Equal("+5\nCoins", TextOf("ExtraCoinsText"));
		Run("wait 2.5");
		Assert.True(Find("Phase06").activeSelf);
		Assert.False(Find("ExtraCoins").activeSelf);
		Assert.Equal(0, CareerStatsScript.ObjectsHit);
	}
}
