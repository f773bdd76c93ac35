/*
 * Runs Program.Main with redirected console input and output and checks the printed lines. Console
 * and the stub's static state are process-wide, so one run's state carries into the next.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests {

	static string Run (string input, params string[] args) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Console.SetIn (new StringReader (input));
		Program.Main (args);
		return output.ToString ();
	}

	[Fact]
	public void LoadScreenLoadsTheLevelOverTheScreenshot () {
		Assert.EndsWith ("bar 1.00\nbackground: menu shot\nback background: scene 4\nloaded: 4\n", Run ("", "4", "menu shot"));
	}

	[Fact]
	public void LoadScreenLoadsTheMenu () {
		// The pattern accepts either to-menu sprite as the background.
		Assert.Matches ("bar 1.00\nbackground: to menu [12]\nback background: none\nloaded: Menu\n$", Run ("", "menu"));
	}

	[Fact]
	public void EngineSoundFollowsTheCarInReverse () {
		Assert.Equal ("rpm 900/7000 speed 4/240 shifting False gas True reversing True\n", Run ("900 4 -1 -1\n", "car"));
	}

	[Fact]
	public void GasPedalIsReleasedAtShiftingOnlyUnderRelease () {
		// After "keep" the gas stays pressed while shifting; after "release" the same frame shows
		// it lifted.
		Assert.Matches ("shifting True gas True .*\n.*shifting True gas False ", Run ("keep\n5000 60 1 1 shifting\nrelease\n5000 60 1 1 shifting\n", "car"));
	}
}
