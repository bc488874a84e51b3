/*
 * Checks the signal's timing and blink, and that a passenger walks only while the static
 * Control.Station and Control.Butt_door flags are both set.
 */
using UnityEngine;
using Xunit;

public class RuleTests {
	[Fact]
	public void SignalTurnsRedAfterGreenAndBlinkingThenGreenAgain() {
		Play.Run("Game1");
		SemaforManager signal = Play.Get<SemaforManager>("semafor");
		int frames = 0;
		bool blinked = false;
		// Counts frames until the signal leaves green and notes whether any frame showed the gray
		// texture.
		for (; signal.isGreen; frames++) {
			Play.Frames(1);
			blinked |= signal.mat.mainTexture == signal.gray;
		}
		Assert.InRange(frames, 1000, 1300);
		Assert.True(blinked);
		Assert.Same(signal.red, signal.mat.mainTexture);
		for (frames = 0; !signal.isGreen; frames++) Play.Frames(1);
		Assert.InRange(frames, 500, 800);
		Assert.Same(signal.green, signal.mat.mainTexture);
	}

	[Fact]
	public void PassengerWalksOnlyWhileTheTrainStandsAtAStationWithItsDoorsOpen() {
		Play.Run("Game1", "wait 1");
		AI man = Play.Get<AI>("man");
		man.Activate();
		Vector3 start = man.transform.position;
		// The flags are set directly instead of driving to a station; Station alone must not move
		// him.
		Control.Station = true;
		Play.Frames(20);
		Assert.Equal(start, man.transform.position);
		Control.Butt_door = true;
		Play.Frames(20);
		Vector3 walked = man.transform.position;
		Assert.True(Vector3.Distance(walked, man.exitObj.transform.position) < Vector3.Distance(start, man.exitObj.transform.position));
		// Clearing Station stops him again even though the door flag is still set.
		Control.Station = false;
		Play.Frames(20);
		Assert.Equal(walked, man.transform.position);
	}
}
