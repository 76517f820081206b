/*
 * Runs Program.Main on a space-separated argument string and checks that its captured console
 * output contains an expected fragment, as a player would see it. Main, the game classes and the
 * stubs keep static state, so test parallelization is turned off and each test sets what it
 * depends on.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	static string Play (string args) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Program.Main (args.Split (' '));
		return output.ToString ();
	}

	[Theory]
	// the selection screen
	[InlineData ("Car=0 Score=20000 x", "ad asked for\nx: Score 20000 Car 0 | score 20000, shown:\n")]
	[InlineData ("Score=0 Car=4 bus1", "plays touch\nbus1: Score 0 Car 0 | score 0, shown: lock ring0\n")]
	[InlineData ("Score=45000 Car=0 bus2", "Score 25000 Car 1 | score 45000, shown: ring1\n")]
	[InlineData ("Score=19999 Car=0 bus2", "Score 19999 Car 0 | score 19999, shown: lock ring1\n")]
	[InlineData ("Score=0 Car=0 selectButton", "Score 0 Car 0 | score 0, shown: lock\n")]
	[InlineData ("Score=0 bus1 selectButton", "lock ring0 loading | loaded level 13")]
	[InlineData ("backButton", "loaded level 0\n")]
	// level 13 opens with the saved Car
	[InlineData ("Car=0 LoadLevel=13", "level 13: vehicle0 z -845 wheel 0,")]
	[InlineData ("Car=3 LoadLevel=13", "vehicle3 z -845 wheel 0 trailer3,")]
	[InlineData ("Car=3 LoadLevel=13", "controller on vehicle3 13/7")]
	[InlineData ("Car=4 LoadLevel=13", "follows pivot4 11/6")]
	[InlineData ("Car=7 LoadLevel=13", "follows ActiveCarSeleced 9.5/5")]
	// tilt
	[InlineData ("Car=1 LoadLevel=13 tilt=-1", "vehicle1 z -837 wheel 12,")]
	[InlineData ("Car=1 LoadLevel=13 tilt=3", "vehicle1 z -853 wheel -12,")]
	// the camera button; the Main Camera ends behind and above pivot4 at (40, 0, -845)
	[InlineData ("Car=0 LoadLevel=13 UpdateAngles", "inside camera on, clicks 1, follows  10/5")]
	[InlineData ("Car=0 LoadLevel=13 UpdateAngles UpdateAngles", "Main camera on, clicks 2, follows  15/5")]
	[InlineData ("Car=4 LoadLevel=13 tilt=0 tilt=0 tilt=0 tilt=0 tilt=0", "at (40.0, 6.0, -856.0)")]
	public void PlayerSees (string args, string seen) {
		Assert.Contains (seen, Play (args));
	}

	[Fact]
	public void NoStartAdOffAndroid () {
		// The ad counter is static and only grows, so the check compares before and after rather
		// than with zero; the next Main call sets Android again.
		int ads = adstest.Instance.startAds;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Program.SelectionScreen ();
		Assert.Equal (ads, adstest.Instance.startAds);
	}

	[Fact]
	public void NothingMovesWhilePaused () {
		GameController.IsGamePaused = true;
		string paused = Play ("Car=1 LoadLevel=13 tilt=-1");
		// The flag is cleared before asserting, so a failure leaves no pause behind for other
		// tests.
		GameController.IsGamePaused = false;
		// Unpaused, this tilt turns the wheel to 12, as a PlayerSees case shows.
		Assert.DoesNotContain ("wheel 12", paused);
	}
}
