using UnityEngine;
using Xunit;

public class HostTests : GameTest
{
	[Fact]
	public void EveryScenePlaysFromTheIntroWithoutAnException()
	{
		StartGame();
		Run("tap Intro playBtnFunction", "wait 1");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Run("tap Arcade LoadArcadeMode1", "tap Arcade selectVenue 1", "tap Arcade startMatch", "wait 1");
		Assert.Equal("MatchPlayScene", Application.loadedLevelName);
		Run("wait 10", "load EndScene", "load Tutorial", "wait 1");
		Assert.NotNull(GameObject.Find("TutorialManager"));
	}
}
