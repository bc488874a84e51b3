/*
 * Plays level Game1, and Game for saving, through scripted commands and checks driving, camera,
 * horn, pause, doors, minimap, failures, screenshots, hiding, button feedback, ads and road
 * surface. Each Play.Run starts a fresh scene in a new temp directory, and Play.Then continues
 * that scene, so each assert reads the state left by the commands before it.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void TheLeverDrivesTheTrainAlongThePointsAndStopHaltsIt() {
		// The asserts below expect Control.acceleration and the lever at -0.5, the value passed to
		// the hold command.
		Play.Run("Game1", "hold acceleration_btn 3 -0.5", "wait 300");
		Control control = Play.Get<Control>("Control");
		Assert.Equal(-0.5f, control.acceleration);
		Assert.Equal(-0.5f, Play.Find("lever").transform.localPosition.y);
		Assert.InRange(control.accelerationT, -0.52f, -0.48f);
		Transform train = Play.Find("PLAYER").transform;
		Assert.InRange(train.position.x, -0.1f, 0.1f);
		// 300 frames carry the engine from z 0 to between 50 and 70, while it stays on the track
		// line x 0.
		Assert.InRange(train.position.z, 50, 70);
		Assert.InRange(Play.Find("speed_pointer").transform.eulerAngles.z, 322, 324);
		Assert.InRange(Play.Get<AudioSource>("Train").pitch, 1.78f, 1.82f);
		Play.Then("hold stop_btn 150");
		// After braking, 50 more frames must leave z unchanged.
		float z = train.position.z;
		Play.Frames(50);
		Assert.Equal(z, train.position.z);
	}

	[Fact]
	public void CameraButtonSwitchesBetweenCabinAndOutsideViews() {
		Play.Run("Game1", "click camera_btn");
		Assert.False(Play.Find("Cabin").renderer.enabled);
		Assert.True(Play.Find("body").renderer.enabled);
		Play.Then("click camera_btn");
		Assert.True(Play.Find("Cabin").renderer.enabled);
		Assert.False(Play.Find("body").renderer.enabled);
	}

	[Fact]
	public void HornSounds() {
		Assert.Contains("sound: toot", Play.Run("Game1", "click toot_btn"));
	}

	[Fact]
	public void PauseStopsTimeResumeGoesOnAndQuitReturnsToTheLevelSelect() {
		Play.Run("Game1", "click pause_btn");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Find("resume_btn").renderer.enabled);
		Play.Then("click resume_btn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Get<Control>("Control").Pause);
		Play.Then("click pause_btn", "click quit_btn", "wait 60");
		Assert.Equal("Screen2", Application.loadedLevelName);
	}

	[Fact]
	public void AtTheStationTheDoorButtonOpensAndShutsAndDoorsCloseOnLeaving() {
		// ToStation brings the train to rest at the station, which shows the door button.
		Play.Run("Game1", Play.ToStation);
		Assert.True(Control.Station);
		Assert.True(Play.Find("open_door").renderer.enabled);
		Play.Then("click open_door");
		Assert.True(Control.Butt_door);
		Play.Then("click open_door");
		Assert.False(Control.Butt_door);
		// Shutting the doors and pulling away clears both static flags and hides the button again.
		Play.Then("click open_door", "hold acceleration_btn 3 -0.5", "wait 150");
		Assert.False(Control.Station);
		Assert.False(Control.Butt_door);
		Assert.False(Play.Find("open_door").renderer.enabled);
	}

	[Fact]
	public void MinimapShowsStationsAheadHidesThemAtAStationAndGameRecordsTheKmFile() {
		Play.Run("Game1", "wait 1");
		IconStation[] icons = (IconStation[])Object.FindObjectsOfType(typeof(IconStation));
		// Precision 3 compares values rounded to three decimals, since 0.8f is not exact as a
		// double.
		Assert.Equal(0.8f, System.Array.Find(icons, i => i.text.text == "Park").transform.localPosition.y, 3);
		Assert.Equal(50, System.Array.Find(icons, i => i.text.text == "Central").transform.localPosition.x);
		Play.Run("Game", Play.ToStation);
		Assert.False(Play.Get<SpriteRenderer>("map_line").enabled);
		// The path is relative to the fresh working directory from Run, so this file comes from
		// the Game run above.
		string recorded = File.ReadAllText("Game.txt");
		Assert.StartsWith("0|Central|0*-(", recorded);
		// Recorded data gives one station and empty data gives none, checked two frames after
		// kmData is replaced.
		foreach (string data in new[] { recorded, "" }) {
			Play.Run("Game1");
			MapStation map = Play.Get<MapStation>("map");
			map.kmData = data;
			Play.Frames(2);
			Assert.Equal(data.Length > 0 ? 1 : 0, map.stations.Length);
		}
	}

	[Fact]
	public void SpeedingLosesTheLevel() {
		Play.Run("Game1", "hold acceleration_btn 3 1.5", "wait 850");
		Assert.True(Play.Get<SpriteRenderer>("engine_failed").enabled);
		// Losing freezes time, and the level select loads about 70 frames later.
		Assert.Equal(0, Time.timeScale);
		Play.Frames(70);
		Assert.Equal("Screen2", Application.loadedLevelName);
	}

	[Fact]
	public void PassingAStationWithoutStoppingLosesTheLevel() {
		Play.Run("Game1", "hold acceleration_btn 3 0.5", "wait 1200");
		Assert.True(Play.Get<SpriteRenderer>("station_failed").enabled);
		Assert.False(Play.Get<SpriteRenderer>("engine_failed").enabled);
	}

	[Fact]
	public void F9TakesNumberedScreenshotsWithoutOverwriting() {
		Play.Run("Game1", "key f9", "key f9");
		Assert.True(File.Exists("screenshot1.png") && File.Exists("screenshot2.png"));
		// A new Run gets an empty directory; creating screenshot1 first shows that the next shot
		// takes the next free number.
		Play.Run("Game1");
		File.Create("screenshot1.png").Close();
		Play.Then("key f9");
		Assert.True(File.Exists("screenshot2.png"));
	}

	[Fact]
	public void FarObjectsAreHiddenUntilTheTrainComesNear() {
		Play.Run("Game1", "wait 1");
		Assert.False(Play.Find("building").renderer.enabled);
		Play.Then("hold acceleration_btn 3 0.5", "wait 600");
		Assert.True(Play.Find("building").renderer.enabled);
	}

	[Fact]
	public void PressedButtonsShrinkAndSpringBack() {
		Play.Run("Game1", "hold toot_btn 3");
		// A held button shrinks to 0.85 and returns to full size within 30 frames.
		Assert.Equal(new Vector3(0.85f, 0.85f, 1), Play.Find("toot_btn").transform.localScale);
		Play.Frames(30);
		Assert.Equal(Vector3.one, Play.Find("toot_btn").transform.localScale);
	}

	[Fact]
	public void AdsAreAskedForAndFailToLoad() {
		string output = Play.Run("Game1", "wait 1");
		Assert.Contains("Heyzap: interstitial default failed to load", output);
		Assert.Contains("log: AdFailedToLoad", output);
		Assert.Contains("log: InterstitialFailedToLoad", output);
	}

	[Fact]
	public void RoadSurfaceTakesTheMarkersMaterialAndOpacity() {
		Play.Run("Game1", "wait 1");
		Material m = Play.Find("surface").renderer.sharedMaterial;
		// "(Clone)" shows the surface got a copy of the registered alpha material, not the shared
		// one.
		Assert.Equal("surfaceAlphaMaterial(Clone)", m.name);
		Assert.Equal(0.5f, m.color.a);
	}
}
