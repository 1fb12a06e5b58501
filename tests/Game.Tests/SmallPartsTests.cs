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
		Assert.InRange(fan.transform.eulerAngles.y, 99f, 104f);
	}

	[Fact]
	public void ShotballTrailGoesOffOneAndAHalfSecondsAfterItShows()
	{
		GameObject ball = new GameObject("NewBall");
		Shotball shot = ball.AddComponent<Shotball>();
		shot.trail = ball.AddComponent<TrailRenderer>();
		Commands.Frames(1);
		shot.trail.enabled = true;
		Commands.Wait(1.4f);
		Assert.True(shot.trail.enabled);
		Commands.Wait(0.2f);
		Assert.False(shot.trail.enabled);
	}
}
