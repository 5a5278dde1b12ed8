/*
 * Finds README.md by walking up from the test's output folder, types the text of its first fenced
 * block into Program.Run from scene 0, and checks the saved name, the gold medal, the level-one
 * record and a score of 1600.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The README's session, played through the start as a new user would type it.
public class ExampleTests : Game
{
	[Fact]
	public void ReadmeSessionMakesAProfileAndFinishesLevelOneWithGold()
	{
		var folder = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(folder, "README.md"))) folder = Path.GetDirectoryName(folder);
		var readme = File.ReadAllText(Path.Combine(folder, "README.md"));
		// The 4 skips the opening fence and its newline, so the input starts on the block's first
		// line.
		int start = readme.IndexOf("```\n") + 4;
		Host.LoadLevel(0);
		Program.Run(new StringReader(readme.Substring(start, readme.IndexOf("```", start) - start)));
		Assert.Equal("Mowgli", PlayerPrefs.GetString("Player Name1"));
		Assert.Equal("jb_scoring_gold", Texture("medal"));
		Assert.Equal("G", PlayerPrefs.GetString("p1levelData1"));
		Assert.Contains("text scoreText: 1600", Host.Screen());
	}
}
