/*
 * Checks game rules by calling the static rule methods directly, without loading a scene. Several
 * tests write to PlayerPrefs or to GameStatus fields, which are shared, so the assembly attribute
 * below turns off parallel runs to keep tests from changing each other's state.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
	[Fact]
	public void CoinsGrowWithTheGroup()
	{
		// With a group of 0 the reward is exactly 1 coin.
		Assert.Equal(1f, Cube.GetCoins(0));
		// A group of 1 gives about 1.6 coins, checked to four decimal places.
		Assert.Equal(1.6f, Cube.GetCoins(1), 4);
		// A group of 3 gives a value that truncates to 4.
		Assert.Equal(4, (int)Cube.GetCoins(3));
	}

	/// <summary>
	/// Builds a CubeControl around a new GameObject whose name and tag are both the given tag.
	/// </summary>
	static CubeControl Control(string tag, int amount)
	{
		return new CubeControl(new GameObject(tag) { tag = tag }, 0, true, amount);
	}

	[Fact]
	public void MissionCountsFollowTheRules()
	{
		// Clears the status left by earlier tests before the dictionary is filled.
		GameStatus.ResetStatus();
		GameStatus.dictCubes.Add("Click", 1);
		// Two CubeRed controls with amounts 2 and 9 must still leave the CubeRed count at 2.
		GameStatus.SetDictionary(new List<CubeControl> { Control("CubeRed", 2), Control("CubeRed", 9), Control("CubeBlue", 1) });
		Assert.Equal(2, GameStatus.dictCubes["CubeRed"]);

		GameStatus.SetStatus("CubeBlue");
		GameStatus.SetStatus("CubeBlue");
		GameStatus.SetStatus("CubeBlue");
		// After three calls the stored CubeBlue count is -1, but GetStatus still shows it as "0".
		Assert.Equal(-1, GameStatus.dictCubes["CubeBlue"]);
		Assert.Equal("0", GameStatus.GetStatus("CubeBlue"));
		Assert.Equal("2", GameStatus.GetStatus("CubeRed"));
		// A tag that was never added also reads as "0".
		Assert.Equal("0", GameStatus.GetStatus("CubeOrange"));
		Assert.False(GameStatus.MissionCompleted());

		GameStatus.SetStatus("CubeRed");
		GameStatus.SetStatus("CubeRed");
		// Completion is only reported once the CubeRed count has also been worked down.
		Assert.True(GameStatus.MissionCompleted());

		Assert.False(GameStatus.MissionFail());
		GameStatus.SetStatus("Click");
		Assert.False(GameStatus.MissionFail());
		GameStatus.SetStatus("Click");
		// "Click" started at 1, so the first call does not fail the mission and the second does.
		Assert.True(GameStatus.MissionFail());
	}

	[Fact]
	public void ScoresAreReadFromData()
	{
		List<object> scores = FacebookScore.DeserializeScores("{\"data\":[{\"score\":7,\"user\":{\"id\":\"1\",\"name\":\"Ann\"}}]}");
		var entry = (Dictionary<string, object>)Assert.Single(scores);
		// JSON numbers come back as long values, and nested objects come back as dictionaries.
		Assert.Equal(7L, entry["score"]);
		Assert.Equal("Ann", ((Dictionary<string, object>)entry["user"])["name"]);
		// A reply with no "data" list gives an empty list.
		Assert.Empty(FacebookScore.DeserializeScores("{\"error\":{}}"));
	}

	[Fact]
	public void TextsFollowTheLanguage()
	{
		PlayerPrefs.SetInt("Language", 1);
		// Language 1 picks the first text and language 0 the second.
		Assert.Equal("PAUSED", ChangeLanguageText.ChangeText("PAUSED", "PAUSADO"));
		PlayerPrefs.SetInt("Language", 0);
		Assert.Equal("PAUSADO", ChangeLanguageText.ChangeText("PAUSED", "PAUSADO"));
	}

	[Fact]
	public void AllStarsAddTheSavedLevels()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Level1", 3);
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("Level24", 2);
		PlayerPrefs.SetInt("Level25", 3);
		// The sum is 3 + 1 + 2 = 6, so the stars saved under Level25 are not counted.
		Assert.Equal(6, Stars.GetAllStars());
	}
}
