/*
 * Drives the game from the Intro through the menu into a match, then loads the end and tutorial
 * scenes directly. Any error the engine records fails the test when it is disposed.
 */
using UnityEngine;
using Xunit;

public class HostTests : GameTest
{
	[Fact]
	public void EveryScenePlaysFromTheIntroWithoutAnException()
	{
		StartArcadeMatch();
		// The menu scene is expected to load exactly once on the way into the match.
		Assert.Equal(1, Logged("Loading scene MenuScene"));
		Assert.Equal("MatchPlayScene", Application.loadedLevelName);
		Run("wait 10", "load EndScene", "load Tutorial", "wait 1");
		Assert.NotNull(GameObject.Find("TutorialManager"));
	}
}
