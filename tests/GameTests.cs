/*
 * Drives each game script through Program.Run with input lines and compares what the stub engine
 * printed, minus the per-frame Button lines. Each Run sends console output to a fresh StringWriter
 * and keeps the returned script, so a test can check its fields afterwards. Because Time.timeScale
 * is static and several tests pause the game, the constructor puts it back to 1 before every test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static (Time.timeScale lasts across scenes), so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// The script from the latest Run, kept so its public fields can be read after the input ends.
	/// </summary>
	MonoBehaviour script;

	public GameTests()
	{
		// xUnit builds a new instance per test, so this runs before each one; a pause left at 0
		// would otherwise freeze later scripts.
		Time.timeScale = 1;
	}

	// Runs the script through the start, one frame a line, and returns what it printed but the buttons it drew.
	string[] Run(string name, params string[] input)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		// Every line gets its own newline, so an empty string becomes an idle frame of the default
		// 0.02 seconds.
		script = Program.Run(name, new StringReader(string.Concat(input.Select(line => line + "\n"))));
		// RemoveEmptyEntries drops the empty piece after the final newline.
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Where(line => !line.StartsWith("Button ")).ToArray();
	}

	[Fact]
	public void MainMenuTurnsTheShowcasePlaysOpensTheStoreAndQuits()
	{
		// Angles add up: 20 after a frame of 1 second, then 30 after 0.5 more, so 20 degrees per
		// second; a default frame gives 20 × 0.02 = 0.4.
		Assert.Equal(new[] { "Rotate obj 0 20 0", "Rotate obj 0 30 0" }, Run("live_menu_rotate", "wait 1", "wait 0.5"));
		// LoadLevel sets Application.leaving, so the run ends after the click frame and the empty
		// line is never read.
		Assert.Equal(new[] { "Rotate obj 0 0.4 0", "ActivityIndicator Large", "LoadLevel 1", "PlayOneShot sound1" }, Run("live_menu_rotate", "click 900 450", ""));
		// OpenURL does not end the run, so the resume frame runs: the indicator stops before that
		// frame's rotation reaches 0.8.
		Assert.Equal(new[] { "Rotate obj 0 0.4 0", "ActivityIndicator Large", "OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000", "PlayOneShot sound1", "ActivityIndicator stopped", "Rotate obj 0 0.8 0" }, Run("live_menu_rotate", "click 900 550", "resume"));
		Assert.Equal(new[] { "Rotate obj 0 0.4 0", "Quit" }, Run("live_menu_rotate", "key Escape"));
	}

	[Theory]
	[InlineData(300, 2)]
	[InlineData(600, 3)]
	public void LevelSelectionLoadsTheLevelWithTheIndicatorTheClickAndAnAd(int x, int level)
	{
		// The same row, y 300, on the default 1000 by 600 screen, gives level 2 at x 300 and level
		// 3 at x 600.
		Assert.Equal(new[] { "DrawTexture background", "ActivityIndicator Large", "LoadLevel " + level, "PlayOneShot sound1", "Interstitial ad" }, Run("Level_Selection", "click " + x + " 300"));
	}

	[Fact]
	public void Level1CountsEndingsShowsItsMenusPausesAndGoesBack()
	{
		var endings = Enumerable.Repeat("exit Ending", 6).ToArray();
		Assert.Empty(Run("player_collistion_level01", endings.Take(2).ToArray()));
		Assert.Equal(new[] { "Destroy start" }, Run("player_collistion_level01", endings.Take(5).ToArray()));
		// With six endings the menu is drawn in the sixth frame and again in the click frame,
		// where its button loads the level.
		Assert.Equal(new[] { "Destroy start", "DrawTexture NextLevelMenu", "DrawTexture NextLevelMenu", "LoadLevel 2" }, Run("player_collistion_level01", endings.Append("click 500 280").ToArray()));
		Assert.Equal("LoadLevel 3", Run("player_collistion_level01", endings.Append("click 550 280").ToArray()).Last());
		Assert.Equal("LoadLevel 1", Run("player_collistion_level01", endings.Append("click 700 280").ToArray()).Last());

		Assert.Equal(new[] { "DrawTexture GameOverMenu", "DrawTexture GameOverMenu", "LoadLevel 2" }, Run("player_collistion_level01", "exit Falling", "click 450 280"));
		Assert.Equal(new[] { "DrawTexture GameOverMenu", "DrawTexture GameOverMenu", "LoadLevel 1" }, Run("player_collistion_level01", "collide Trafic", "click 600 280"));

		Assert.Equal(new[] { "DrawTexture pauseMenu", "DrawTexture pauseMenu" }, Run("player_collistion_level01", "click 950 30", "click 650 280"));
		Assert.Equal(0, Time.timeScale);
		// The resume click leaves the time scale at 0; only the extra empty frame brings it back
		// to 1.
		Run("player_collistion_level01", "click 950 30", "click 650 280", "");
		Assert.Equal(1, Time.timeScale);

		Assert.Equal(new[] { "LoadLevel 1" }, Run("player_collistion_level01", "key Escape", ""));
	}

	[Theory]
	[InlineData("level_complete1", 3, 2, 0)]
	[InlineData("level_complete2", 2, 3, 0)]
	public void LapRaceShowsItsMenuAfterTwoLapsPausesAndQuits(string name, int first, int second, int third)
	{
		string[] lap = { "enter Check_point1", "enter Check_point2", "enter Check_point3", "enter Check_point4" };
		int[] levels = { first, second, third };
		for (int i = 0; i < 3; i++)
		{
			// Two full laps print each checkpoint twice; menu buttons stacked 100 apart from y 200
			// load one level per row.
			Assert.Equal(new[] { "ok1", "ok2", "ok3", "ok4", "ok1", "ok2", "ok3", "ok4", "DrawTexture NextLevel", "DrawTexture NextLevel", "LoadLevel " + levels[i], "PlayOneShot sound1" },
				Run(name, lap.Concat(lap).Append("click 700 " + (200 + 100 * i)).ToArray()));
		}

		Assert.Equal(new[] { "PlayOneShot sound1", "DrawTexture PauseMenu" }, Run(name, "click 950 30"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "PlayOneShot sound1", "DrawTexture PauseMenu", "DrawTexture PauseMenu", "PlayOneShot sound1" }, Run(name, "click 950 30", "click 700 200"));
		Assert.Equal(1, Time.timeScale);

		Assert.Equal(new[] { "Quit" }, Run(name, "key Escape", ""));
	}

	[Fact]
	public void TriggerLogPrintsOkWhenCubeLeaves()
	{
		Assert.Equal(new[] { "ok" }, Run("level_complete3", "exit Cube"));
	}

	[Theory]
	[InlineData("Check_point1|Check_point3", "ok1")]
	[InlineData("Check_point1|Check_point2|Check_point1|Check_point3", "ok1 ok2 ok1")]
	[InlineData("Check_point1|Check_point2|Check_point3|Check_point4|", "ok1 ok2 ok3 ok4")]
	public void LapCountsOnlyCheckpointsInOrderAndOneLapShowsNoMenu(string checkpoints, string printed)
	{
		// An empty name adds a plain frame after one full lap, showing that a single lap draws no
		// menu.
		Assert.Equal(printed.Split(' '), Run("level_complete1", checkpoints.Split('|').Select(name => name == "" ? "" : "enter " + name).ToArray()));
	}

	[Theory]
	[InlineData("player_collistion_level01", "exit Trafic|collide Falling|collide Ending|enter Ending", "")]
	[InlineData("level_complete3", "exit Sphere|enter Cube", "")]
	[InlineData("live_menu_rotate", "click 700 450", "Rotate obj 0 0.4 0")]
	[InlineData("Level_Selection", "click 510 300", "DrawTexture background")]
	public void InputThatMeetsNoRuleChangesNothing(string name, string input, string printed)
	{
		Assert.Equal(printed.Split('|', StringSplitOptions.RemoveEmptyEntries), Run(name, input.Split('|')));
		// Ignored input must also leave every public bool field of the script false.
		Assert.DoesNotContain(script.GetType().GetFields(), field => field.FieldType == typeof(bool) && (bool)field.GetValue(script));
	}

	[Fact]
	public void Level1StartUndoesAPauseLeftFromAnEarlierScene()
	{
		Run("level_complete1", "click 950 30");
		Assert.Equal(0, Time.timeScale);
		// With no input lines only Start runs, so Start alone must reset the time scale.
		Run("player_collistion_level01");
		Assert.Equal(1, Time.timeScale);
	}
}
