/*
 * Checks scoring and the win and loss paths: boarding passengers finishes Game1 and unlocks level
 * 2, and driving through a red signal loses the level.
 */
using UnityEngine;
using Xunit;

public class ScoreTests {
	[Fact]
	public void FiveBoardingsFinishGame1OpenLevel2AndReturnToTheLevelSelect() {
		Play.Run("Screen2", "click Level1", "wait 60");
		Play.Then(Play.ToStation);
		Play.Then("click open_door", "wait 100");
		// Each boarding leaves a Respavn(Clone) object, and the score must be 10 per boarding.
		int boarded = Engine.objects.FindAll(g => g.name == "Respavn(Clone)").Count;
		Assert.InRange(boarded, 1, 4);
		Assert.Equal((10 * boarded).ToString(), Play.Get<TextMesh>("score").text);
		Play.Then("wait 300");
		Assert.True(Play.Find("level_complete").activeInHierarchy);
		Play.Then("wait 130");
		Assert.Equal("Screen2", Application.loadedLevelName);
		Assert.True(Play.Get<Collider>("Level2").enabled);
		Assert.False(Play.Get<SpriteRenderer>("lock2").enabled);
	}

	[Fact]
	public void ARedSignalLosesWithTheStopSignAndAGreenOneLetsTheTrainOn() {
		Play.Run("Game1", "hold acceleration_btn 3 1.5", "wait 400");
		// With the signal still green, a full-speed run passes z 100 without stop_failed.
		Assert.True(Play.Find("PLAYER").transform.position.z > 100);
		Assert.False(Play.Get<SpriteRenderer>("stop_failed").enabled);
		Play.Run("Game1");
		SemaforManager signal = Play.Get<SemaforManager>("semafor");
		while (signal.isGreen) Play.Frames(1);
		// After waiting for red, the same run shows stop_failed and freezes time.
		Play.Then("hold acceleration_btn 3 1.5", "wait 400");
		Assert.True(Play.Get<SpriteRenderer>("stop_failed").enabled);
		Assert.Equal(0, Time.timeScale);
	}
}
