/*
 * Runs Program.Main with the console captured and checks its log: a select run draws the grid and
 * loads just the clicked level, a resized screen moves the layout on the next frame, and a die run
 * logs its steps at set clock times.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
	static StringWriter Run(params string[] args)
	{
		// Engine keeps scripts and prefs in static fields that outlive a test, so each run empties
		// them first.
		Engine.scripts.Clear();
		Engine.prefs.Clear();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		return output;
	}

	[Fact]
	public void ClickOnUnlockedTileLoadsItsScene()
	{
		string output = Run("select", "1000", "600", "300,300", "level1cleared=true", "level2cleared=True").ToString();
		Assert.Contains("Level1 cleared", output);
		Assert.Contains("Button (270, 222, 150, 180) style7", output);
		Assert.Contains("DrawTexture (440, 222, 150, 180) level3Locked", output);
		Assert.Contains("DrawTexture (780, 402, 150, 180) level10Locked", output);
		// Splitting gives one more piece than there are matches, so 2 means exactly one load.
		Assert.Equal(2, output.Split("LoadLevel").Length);
		Assert.Contains("LoadLevel 3", output);
	}

	[Fact]
	public void BackgroundFollowsResize()
	{
		StringWriter output = Run("select", "1000", "600");
		Screen.SetResolution(500, 300, false);
		Engine.Frame(1);
		Assert.Contains("1.000 DrawTexture (0, 0, 500, 300) BG", output.ToString());
		Assert.Contains("1.000 Button (50, 111, 75, 90) style6", output.ToString());
	}

	[Fact]
	public void DyingEnemyStopsPatrolThenAnimationsThenModel()
	{
		string output = Run("die", "grunt").ToString();
		Assert.Equal(new[] { "0.000 grunt disabled", "1.250 grunt stops die", "1.250 grunt stops idle", "1.500 Destroy grunt" }, output.Trim().Split('\n'));
	}
}
