using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
	static string Run(Action frames, params string[] args)
	{
		Engine.scripts.Clear();
		Engine.prefs.Clear();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		frames();
		return output.ToString();
	}

	[Fact]
	public void ClickOnUnlockedTileLoadsItsScene()
	{
		string output = Run(() => { }, "select", "1000", "600", "300,300", "level1cleared=true", "level2cleared=True");
		Assert.Contains("Level1 cleared", output);
		Assert.Contains("Button (270, 222, 150, 180) style7", output);
		Assert.Contains("DrawTexture (440, 222, 150, 180) level3Locked", output);
		Assert.Contains("DrawTexture (780, 402, 150, 180) level10Locked", output);
		Assert.Equal(2, output.Split("LoadLevel").Length);
		Assert.Contains("LoadLevel 3", output);
	}

	[Fact]
	public void BackgroundKeepsSizeReadAtCreation()
	{
		string output = Run(() => { Screen.SetResolution(500, 300, false); Engine.Frame(1); }, "select", "1000", "600");
		Assert.Contains("1.000 DrawTexture (0, 0, 1000, 600) BG", output);
		Assert.Contains("1.000 Button (50, 111, 75, 90) style6", output);
	}
}
