/*
 * Checks the menu screens: the title's play button, touch input, paging and locks on the level
 * select, the store link and Screen3's buttons.
 */
using UnityEngine;
using Xunit;

public class ScreenTests {
	[Fact]
	public void PlayLeadsFromTheTitleToTheLevelSelectKeepingTheMusic() {
		Play.Run("Screen1", "click play_bt", "wait 60");
		Assert.Equal("Screen2", Application.loadedLevelName);
		// The music object survives the move to Screen2.
		Assert.NotNull(GameObject.Find("Music_intro"));
	}

	[Fact]
	public void ATapPressesTheControlUnderIt() {
		Play.Run("Screen1");
		UI.TouchPad = true;
		// The tap goes at the button's offset from the GUI camera: both at (0, -100) give (0, 0).
		Vector3 p = Play.Find("play_bt").transform.position - Play.Find("GUICamera").transform.position;
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 { x = p.x, y = p.y } } };
		Play.Frames(1);
		Input.touches[0].phase = TouchPhase.Ended;
		Play.Frames(60);
		Assert.Equal("Screen2", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsPageThroughTheLevels() {
		Play.Run("Screen2", "click ArrowR");
		// After paging right, Level4 sits in the left slot and only the left arrow shows.
		Assert.Equal(new Vector3(-3, -100, 0), Play.Find("Level4").transform.position);
		Assert.False(Play.Find("ArrowR").activeInHierarchy);
		Assert.True(Play.Find("ArrowL").activeInHierarchy);
		Play.Then("click ArrowL");
		Assert.Equal(new Vector3(-3, -100, 0), Play.Find("Level1").transform.position);
		Assert.False(Play.Find("ArrowL").activeInHierarchy);
	}

	[Fact]
	public void ALockedLevelIgnoresItsClickAndAnOpenOneStarts() {
		// Level2 starts locked, so its click keeps the level select open.
		Play.Run("Screen2", "click Level2", "wait 60");
		Assert.Equal("Screen2", Application.loadedLevelName);
		Assert.True(Play.Get<SpriteRenderer>("lock2").enabled);
		Play.Then("click Level1", "wait 60");
		Assert.Equal("Game1", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesOpensTheStore() {
		Assert.Contains("open url: market://search?q=pub:Sample+Studio", Play.Run("Screen2", "click MoreGames"));
	}

	[Fact]
	public void Screen3OkStartsNothingWithoutMissionTwoAndBackReturns() {
		// mission is static and carries over between tests, so it is reset before this run.
		Screen2.mission = 0;
		Play.Run("Screen3", "click ok_bt", "wait 60");
		Assert.Equal("Screen3", Application.loadedLevelName);
		Play.Then("click back_bt", "wait 60");
		Assert.Equal("Screen2", Application.loadedLevelName);
	}
}
